/*
 * Tests the static undo/redo store of file-list snapshots: saving copies both file lists into the
 * next slot, saving after stepping back drops the later steps, saving with every slot used drops
 * the oldest, and Reset leaves a single empty step.
 */
using PhotoDateTime_ToFilename.Data;
using PhotoDateTime_ToFilename.Etc_1.Undo_Redo;
using Xunit;

// UndoRedo_Manager and FileInfo_List hold static state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhotoDateTime_ToFilename.Tests
{
    public class UndoRedo_Manager_Test
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this clears both lists and puts the store
        /// back to no saved step before every test.
        /// </summary>
        public UndoRedo_Manager_Test()
        {
            FileInfo_List._Ori_ALSADEX_FileInfo_List.Clear();
            FileInfo_List._ALSADEX_FileInfo_List.Clear();
            UndoRedo_Manager._Curr_Indicator_Index = -1;
            UndoRedo_Manager._SavedWork_Count = 0;
            UndoRedo_Manager.Create_ArrayObject();
        }

        private static void Add_Photo(string filename)
        {
            // Each list gets its own object, so a change to a working entry never reaches the
            // original list.
            FileInfo_List._Ori_ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo { Ori_Filename_Extension = filename, Ori_FileSize_Num = 2048, Ori_FileSize_Unit = "2KB" });
            FileInfo_List._ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo { Ori_Filename_Extension = filename, Ori_FileSize_Num = 2048, Ori_FileSize_Unit = "2KB" });
        }

        [Fact]
        public void Saved_Step_Is_A_Copy_That_Keeps_Every_Field()
        {
            Add_Photo("a.jpg");
            UndoRedo_Manager.Save_CurrWork();

            // The saved entries must keep their old values after the live one changes, so the save
            // has to copy each entry.
            FileInfo_List._ALSADEX_FileInfo_List[0].Ori_Filename_Extension = "b.jpg";
            FileInfo_List._ALSADEX_FileInfo_List[0].Ori_FileSize_Num = 0;

            foreach (ALSADEX_FileInfo saved in new[] { UndoRedo_Manager._WH_Ori_ALSADEX_FileInfo_List[0][0], UndoRedo_Manager._WH_ALSADEX_FileInfo_List[0][0] })
            {
                Assert.Equal("a.jpg", saved.Ori_Filename_Extension);
                Assert.Equal(2048, saved.Ori_FileSize_Num);
                Assert.Equal("2KB", saved.Ori_FileSize_Unit);
            }
        }

        [Fact]
        public void Save_After_Stepping_Back_Drops_The_Later_Steps()
        {
            UndoRedo_Manager.Save_CurrWork();
            Add_Photo("a.jpg");
            UndoRedo_Manager.Save_CurrWork();
            Add_Photo("b.jpg");
            UndoRedo_Manager.Save_CurrWork();

            // Undo moves the current step back as this does.
            UndoRedo_Manager._Curr_Indicator_Index = 0;
            // Saves with 0, 1 and 2 photos fill slots 0 to 2; saving from slot 0 writes the two
            // current photos to slot 1, clears slot 2 and leaves two steps.
            UndoRedo_Manager.Save_CurrWork();

            Assert.Equal(2, UndoRedo_Manager._SavedWork_Count);
            Assert.Equal(1, UndoRedo_Manager._Curr_Indicator_Index);
            Assert.Equal(2, UndoRedo_Manager._WH_ALSADEX_FileInfo_List[1].Count);
            Assert.Empty(UndoRedo_Manager._WH_ALSADEX_FileInfo_List[2]);
        }

        [Fact]
        public void Save_With_Every_Slot_Used_Drops_The_Oldest_Step()
        {
            // With N slots this saves N+1 times, the save at i holding i+1 photos, so the
            // one-photo step is dropped, slot 0 holds two and the last slot holds N+1, that is
            // last+2.
            for (int i = 0; i <= UndoRedo_Manager._WH_ALSADEX_FileInfo_List.Length; i++)
            {
                Add_Photo(i + ".jpg");
                UndoRedo_Manager.Save_CurrWork();
            }

            int last = UndoRedo_Manager._WH_ALSADEX_FileInfo_List.Length - 1;
            Assert.Equal(last, UndoRedo_Manager._Curr_Indicator_Index);
            Assert.Equal(2, UndoRedo_Manager._WH_ALSADEX_FileInfo_List[0].Count);
            Assert.Equal(last + 2, UndoRedo_Manager._WH_Ori_ALSADEX_FileInfo_List[last].Count);
        }

        [Fact]
        public void Reset_Leaves_One_Empty_Step()
        {
            Add_Photo("a.jpg");
            UndoRedo_Manager.Save_CurrWork();
            // Two steps are saved so that Reset has more than one to drop.
            UndoRedo_Manager.Save_CurrWork();

            UndoRedo_Manager.Reset();

            Assert.Equal(1, UndoRedo_Manager._SavedWork_Count);
            Assert.Equal(0, UndoRedo_Manager._Curr_Indicator_Index);
            Assert.Empty(UndoRedo_Manager._WH_Ori_ALSADEX_FileInfo_List[0]);
            Assert.Empty(UndoRedo_Manager._WH_ALSADEX_FileInfo_List[0]);
        }
    }
}
