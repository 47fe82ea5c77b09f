/*
 * Tests two private steps of Process_FileInfo through reflection: the descending path sort of the
 * shared file list, and the numbering of clashing destination names. Each test sets up its own
 * input and compares the whole resulting list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PhotoDateTime_ToFilename.Data;
using PhotoDateTime_ToFilename.Precess_File;
using Xunit;

namespace PhotoDateTime_ToFilename.Tests
{
    /// <summary>
    /// The public entry points take a MainWindow or show a MessageBox, which cannot load here, so
    /// the steps they call are reached directly.
    /// </summary>
    public class Process_FileInfo_Test
    {
        /// <summary>
        /// GetMethod looks only at non-public instance methods; if none matches it returns null and
        /// Invoke throws NullReferenceException.
        /// </summary>
        private static void Call(Process_FileInfo process, string method_name, params object[] args)
        {
            typeof(Process_FileInfo).GetMethod(method_name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(process, args);
        }

        [Fact]
        public void Path_Sort_Keeps_A_Photo_Listed_Twice()
        {
            ALSADEX_FileInfo img10 = new ALSADEX_FileInfo { Ori_Path_Filename = @"C:\Photos\IMG10.jpg" };
            ALSADEX_FileInfo img2 = new ALSADEX_FileInfo { Ori_Path_Filename = @"C:\Photos\IMG2.jpg" };
            ALSADEX_FileInfo img2_Again = new ALSADEX_FileInfo { Ori_Path_Filename = @"C:\Photos\IMG2.jpg" };
            // The list is static and shared with other tests, so it is emptied before use.
            FileInfo_List._ALSADEX_FileInfo_List.Clear();
            FileInfo_List._ALSADEX_FileInfo_List.AddRange(new[] { img2, img10, img2_Again });

            Call(new Process_FileInfo(), "Sort_WithNotMonth", SortKind.Dsc_ByPath);

            // Descending natural path order puts IMG10 before IMG2, and both IMG2 entries must
            // still be there.
            Assert.Equal(new[] { img10, img2, img2_Again }, FileInfo_List._ALSADEX_FileInfo_List);
        }

        [Fact]
        public void Clashing_Names_Are_Numbered_From_One_With_Padding()
        {
            Process_FileInfo process = new Process_FileInfo();
            process._Dest_FileTime_PureName_List.AddRange(Enumerable.Repeat("210521", 10));
            // Ten copies of 210521, with one unique name at index 1.
            process._Dest_FileTime_PureName_List.Insert(1, "210522");

            Call(process, "Record_DuplicateValue_And_Times", process._Dest_FileTime_PureName_List);
            Call(process, "Reset_DuplicateValue_Name", "-");

            // Ten clashes need two digits, so the expected names run 210521-01 to 210521-10 in
            // their places, while the unique 210522 stays unchanged.
            List<string> expected = Enumerable.Range(1, 10).Select(i => "210521-" + i.ToString("00")).ToList();
            expected.Insert(1, "210522");
            Assert.Equal(expected, process._Dest_FileTime_PureName_List);
        }
    }
}
