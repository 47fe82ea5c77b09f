/*
 * Keeps an undo/redo history of the two file lists held in FileInfo_List, storing up to 200 steps
 * as deep copies in two parallel static arrays. Save_CurrWork first drops any steps after the
 * current one, then copies both live lists into the next slot. Undo and Redo move
 * _Curr_Indicator_Index, copy the chosen slot back into the live lists and refresh the given
 * ListView. _SavedWork_Count marks how many slots hold history, and Regulate_Enable_OfControl
 * derives the Undo and Redo button states from it and the index. Calling Set_1stWork on a fresh
 * history stores the starting state in slot 0, which Undo never moves below.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using PhotoDateTime_ToFilename.Data;
namespace PhotoDateTime_ToFilename.Etc_1.Undo_Redo;

/// <summary>
/// All members are static, so the whole program shares one history and one current index.
/// </summary>
public class UndoRedo_Manager
{
	/// <summary>
	/// Each slot holds one saved step; the original list for a step sits at the same index here as
	/// its planned list in _WH_ALSADEX_FileInfo_List.
	/// </summary>
	public static List<ALSADEX_FileInfo>[] _WH_Ori_ALSADEX_FileInfo_List = new List<ALSADEX_FileInfo>[200];

	/// <summary>
	/// Planned lists for each saved step, copied from FileInfo_List._ALSADEX_FileInfo_List; both
	/// arrays have 200 slots, which caps the history at 200 steps.
	/// </summary>
	public static List<ALSADEX_FileInfo>[] _WH_ALSADEX_FileInfo_List = new List<ALSADEX_FileInfo>[200];

	/// <summary>
	/// Slot of the step now shown in the live lists; it is -1 before anything is saved, and right
	/// after a save it always equals _SavedWork_Count - 1.
	/// </summary>
	public static int _Curr_Indicator_Index = -1;

	/// <summary>
	/// Number of slots that form the history, from 0 to 200; Undo, Redo and the button logic ignore
	/// slots from this index on.
	/// </summary>
	public static int _SavedWork_Count = 0;

	public static void Save_CurrWork()
	{
		// Any steps after the current one are dropped first, so saving after an Undo throws away
		// the redo branch; for example, with 5 steps and index 2, slots 3 and 4 are cleared and
		// the count falls to 3 before the new step goes into slot 3.
		Discard_RedoWork();
		// With every slot used, the oldest step is dropped and the rest move down one slot, so
		// the new snapshot still fits in the last one.
		if (_SavedWork_Count == _WH_ALSADEX_FileInfo_List.Length)
		{
			System.Array.Copy(_WH_Ori_ALSADEX_FileInfo_List, 1, _WH_Ori_ALSADEX_FileInfo_List, 0, _SavedWork_Count - 1);
			System.Array.Copy(_WH_ALSADEX_FileInfo_List, 1, _WH_ALSADEX_FileInfo_List, 0, _SavedWork_Count - 1);
			// Both counters move down with the data. After the shift, slot 199 still points at the
			// same list as slot 198 until the new snapshot replaces it below.
			_SavedWork_Count--;
			_Curr_Indicator_Index--;
		}
		List<ALSADEX_FileInfo> list = new List<ALSADEX_FileInfo>();
		List<ALSADEX_FileInfo> list2 = new List<ALSADEX_FileInfo>();
		// Each item is rebuilt field by field rather than added by reference, so later edits to
		// the live items leave the stored step unchanged; only the fields listed here are carried
		// over.
		for (int i = 0; i < FileInfo_List._Ori_ALSADEX_FileInfo_List.Count; i++)
		{
			ALSADEX_FileInfo item = new ALSADEX_FileInfo
			{
				Ori_Pure_Filename = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Pure_Filename,
				Ori_Filename_Extension = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Filename_Extension,
				Ori_Path = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Path,
				Ori_Path_Filename = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Path_Filename,
				Ori_Taken_Time = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Taken_Time,
				Ori_LastWrite_Time = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_LastWrite_Time,
				Ori_FileSize_Num = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_FileSize_Num,
				Ori_FileSize_Unit = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_FileSize_Unit,
				Dest_Pure_Filename = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Pure_Filename,
				Dest_Filename_Extension = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Filename_Extension,
				Dest_Path = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Path,
				Dest_Path_Filename = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Path_Filename,
				Dest_Taken_Time = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Taken_Time,
				Dest_LastWriteTime_Time = FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_LastWriteTime_Time
			};
			list.Add(item);
		}
		_WH_Ori_ALSADEX_FileInfo_List[_SavedWork_Count] = list;
		// The same copy is made for the planned list and stored at the same slot index, so the
		// pair stays aligned.
		for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List.Count; j++)
		{
			ALSADEX_FileInfo item2 = new ALSADEX_FileInfo
			{
				Ori_Pure_Filename = FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Pure_Filename,
				Ori_Filename_Extension = FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Filename_Extension,
				Ori_Path = FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path,
				Ori_Path_Filename = FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename,
				Ori_Taken_Time = FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Taken_Time,
				Ori_LastWrite_Time = FileInfo_List._ALSADEX_FileInfo_List[j].Ori_LastWrite_Time,
				Ori_FileSize_Num = FileInfo_List._ALSADEX_FileInfo_List[j].Ori_FileSize_Num,
				Ori_FileSize_Unit = FileInfo_List._ALSADEX_FileInfo_List[j].Ori_FileSize_Unit,
				Dest_Pure_Filename = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Pure_Filename,
				Dest_Filename_Extension = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Filename_Extension,
				Dest_Path = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Path,
				Dest_Path_Filename = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Path_Filename,
				Dest_Taken_Time = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time,
				Dest_LastWriteTime_Time = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_LastWriteTime_Time
			};
			list2.Add(item2);
		}
		_WH_ALSADEX_FileInfo_List[_SavedWork_Count] = list2;
		// Count and index rise together, leaving the index on the new last step.
		_SavedWork_Count++;
		_Curr_Indicator_Index++;
	}

	public static void Undo(ListView listView1)
	{
		// At the first step the index is held at 0 rather than going negative, but slot 0 is still
		// copied back into the live lists, so pressing Undo there reloads the starting state.
		if (_Curr_Indicator_Index <= 0)
		{
			_Curr_Indicator_Index = 0;
		}
		else
		{
			_Curr_Indicator_Index--;
		}
		// Both live lists are emptied before the refill, so items not in the chosen step do not
		// linger.
		FileInfo_List._Ori_ALSADEX_FileInfo_List.Clear();
		FileInfo_List._ALSADEX_FileInfo_List.Clear();
		// The loop bound comes from the original list only and indexes both lists of the step with
		// it, so the two lists saved for a step must hold the same number of items.
		for (int i = 0; i < _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index].Count; i++)
		{
			// Copies are made again on restore so that editing the live lists cannot alter the
			// stored step, which Redo or a later Undo may reload.
			FileInfo_List._Ori_ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo
			{
				Ori_Pure_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Pure_Filename,
				Ori_Filename_Extension = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Filename_Extension,
				Ori_Path = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path,
				Ori_Path_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path_Filename,
				Ori_Taken_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Taken_Time,
				Ori_LastWrite_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_LastWrite_Time,
				Ori_FileSize_Num = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Num,
				Ori_FileSize_Unit = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Unit,
				Dest_Pure_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Pure_Filename,
				Dest_Filename_Extension = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Filename_Extension,
				Dest_Path = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path,
				Dest_Path_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path_Filename,
				Dest_Taken_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Taken_Time,
				Dest_LastWriteTime_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_LastWriteTime_Time
			});
			FileInfo_List._ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo
			{
				Ori_Pure_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Pure_Filename,
				Ori_Filename_Extension = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Filename_Extension,
				Ori_Path = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path,
				Ori_Path_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path_Filename,
				Ori_Taken_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Taken_Time,
				Ori_LastWrite_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_LastWrite_Time,
				Ori_FileSize_Num = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Num,
				Ori_FileSize_Unit = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Unit,
				Dest_Pure_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Pure_Filename,
				Dest_Filename_Extension = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Filename_Extension,
				Dest_Path = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path,
				Dest_Path_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path_Filename,
				Dest_Taken_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Taken_Time,
				Dest_LastWriteTime_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_LastWriteTime_Time
			});
		}
		// Refresh asks the view to rebuild its displayed items from the replaced contents of the
		// lists.
		listView1.Items.Refresh();
	}

	public static void Redo(ListView listView1)
	{
		// There is nothing to redo when the index already sits on the last saved step; for
		// example, with 3 steps, index 2 returns at once and leaves the lists and view untouched.
		if (_Curr_Indicator_Index >= _SavedWork_Count - 1)
		{
			return;
		}
		_Curr_Indicator_Index++;
		// From here the restore matches Undo: clear both live lists, refill them with fresh copies
		// of the step, then refresh the view.
		FileInfo_List._Ori_ALSADEX_FileInfo_List.Clear();
		FileInfo_List._ALSADEX_FileInfo_List.Clear();
		for (int i = 0; i < _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index].Count; i++)
		{
			FileInfo_List._Ori_ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo
			{
				Ori_Pure_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Pure_Filename,
				Ori_Filename_Extension = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Filename_Extension,
				Ori_Path = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path,
				Ori_Path_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path_Filename,
				Ori_Taken_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Taken_Time,
				Ori_LastWrite_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_LastWrite_Time,
				Ori_FileSize_Num = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Num,
				Ori_FileSize_Unit = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Unit,
				Dest_Pure_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Pure_Filename,
				Dest_Filename_Extension = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Filename_Extension,
				Dest_Path = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path,
				Dest_Path_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path_Filename,
				Dest_Taken_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Taken_Time,
				Dest_LastWriteTime_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_LastWriteTime_Time
			});
			FileInfo_List._ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo
			{
				Ori_Pure_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Pure_Filename,
				Ori_Filename_Extension = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Filename_Extension,
				Ori_Path = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path,
				Ori_Path_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path_Filename,
				Ori_Taken_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Taken_Time,
				Ori_LastWrite_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_LastWrite_Time,
				Ori_FileSize_Num = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Num,
				Ori_FileSize_Unit = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Unit,
				Dest_Pure_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Pure_Filename,
				Dest_Filename_Extension = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Filename_Extension,
				Dest_Path = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path,
				Dest_Path_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path_Filename,
				Dest_Taken_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Taken_Time,
				Dest_LastWriteTime_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_LastWriteTime_Time
			});
		}
		listView1.Items.Refresh();
	}

	public static void Create_ArrayObject()
	{
		// Puts an empty list in every slot of the planned-list array, so later Clear calls on
		// those slots have an object to act on.
		for (int i = 0; i < _WH_ALSADEX_FileInfo_List.Length; i++)
		{
			_WH_ALSADEX_FileInfo_List[i] = new List<ALSADEX_FileInfo>();
		}
	}

	public static void Set_1stWork()
	{
		// On a fresh history (index -1, count 0) this stores the current lists in slot 0 and
		// leaves index 0 and count 1.
		Save_CurrWork();
	}

	public static void Reset()
	{
		// Saved lists are emptied in place instead of replaced; the live lists are separate copies
		// and are not affected.
		for (int i = 0; i < _SavedWork_Count; i++)
		{
			_WH_Ori_ALSADEX_FileInfo_List[i].Clear();
			_WH_ALSADEX_FileInfo_List[i].Clear();
		}
		// The history is left with one counted step, slot 0, whose lists are now empty, so an Undo
		// back to it would empty the live lists, and the next save lands in slot 1.
		_Curr_Indicator_Index = 0;
		_SavedWork_Count = 1;
	}

	public static void Regulate_Enable_OfControl(MainWindow main_window)
	{
		// Undo is enabled only when an earlier step exists; index 0 disables it.
		if (_Curr_Indicator_Index > 0)
		{
			main_window.btUndo.IsEnabled = true;
		}
		else if (_Curr_Indicator_Index <= 0)
		{
			main_window.btUndo.IsEnabled = false;
		}
		// Redo is enabled only while a later step exists: with 3 steps, index 1 enables it and
		// index 2 disables it.
		if (_Curr_Indicator_Index < _SavedWork_Count - 1)
		{
			main_window.btRedo.IsEnabled = true;
		}
		else if (_Curr_Indicator_Index >= _SavedWork_Count - 1)
		{
			main_window.btRedo.IsEnabled = false;
		}
	}

	private static void Discard_RedoWork()
	{
		// When the index already sits on the last step there is nothing to discard; this also
		// covers the fresh state, where -1 equals 0 - 1.
		if (_Curr_Indicator_Index != _SavedWork_Count - 1)
		{
			for (int i = _Curr_Indicator_Index + 1; i < _SavedWork_Count; i++)
			{
				_WH_Ori_ALSADEX_FileInfo_List[i].Clear();
				_WH_ALSADEX_FileInfo_List[i].Clear();
			}
			// The count is cut to just past the current step, so the next save writes right after
			// it.
			_SavedWork_Count = _Curr_Indicator_Index + 1;
		}
	}
}
