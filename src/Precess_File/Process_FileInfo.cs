/*
 * Builds new destination filenames for photos from their taken time and reorders the shared photo
 * list. Translate_FileTakenTime_ToFilename reads the static FileInfo_List._ALSADEX_FileInfo_List
 * and formats each chosen file's Dest_Taken_Time, optionally joining it with the current name. It
 * collects names and extensions in parallel instance lists, then hands them to
 * Record_DuplicateValue_And_Times, Reset_DuplicateValue_Name and Replace_Files_Names in that order
 * to number clashes and write Dest_Filename_Extension back. The two public sort methods reorder
 * that same shared list in place, either by natural-order keys through Sort_WithMonth and
 * Sort_WithNotMonth or by plain comparisons. Curr_State supplies the mode, the placement and the
 * custom format.
 */
using PhotoDateTime_ToFilename.Data;
using PhotoDateTime_ToFilename.ProcessFile_2;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
namespace PhotoDateTime_ToFilename.Precess_File
{
    /// <summary>
    /// Holds the working lists of one rename pass; Translate_FileTakenTime_ToFilename clears and
    /// refills them on each call, so each call's results replace those of the previous call.
    /// </summary>
    public class Process_FileInfo
    {
        /// <summary>
        /// New names without extension, one per processed file, in the order the files were
        /// visited; Reset_DuplicateValue_Name edits entries in place to add index suffixes.
        /// </summary>
        public List<string> _Dest_FileTime_PureName_List;
        /// <summary>
        /// Extensions including the leading dot, kept at the same positions as the names in
        /// _Dest_FileTime_PureName_List.
        /// </summary>
        public List<string> _Dest_FileTime_Extension_List;
        /// <summary>
        /// Each name that appears two or more times in the name list, recorded once, in order of
        /// first appearance.
        /// </summary>
        public List<string> _DuplicateValue_FileTimeString_List;
        /// <summary>
        /// Occurrence count for the name at the same position in
        /// _DuplicateValue_FileTimeString_List; its digit count sets the zero padding of that
        /// name's suffixes.
        /// </summary>
        public List<int> _DuplicateCount_FileTimeString_List;
        /// <summary>
        /// Region mode only: positions in the shared file list of the files that matched the
        /// selection, filled in ascending order alongside the name lists; it stays empty in
        /// Modify_AllFile mode.
        /// </summary>
        public List<int> _Ori_Index_List;
        /// <summary>
        /// Runs one rename pass. In Modify_AllFile mode every file in the shared list gets a name;
        /// in Modify_RegionFile mode only the files that Is_Ori_File matches to the list view
        /// selection do. In any other mode the lists are cleared and nothing is renamed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Translate_FileTakenTime_ToFilename(bool is_display_filename, string prefix_string_datetime, string prefix_string_index, MainWindow main_window, int datetime_display_format_index)
        {
            try
            {
                // text holds the current name without extension, str2 the formatted time, str3 the
                // new name and str4 the extension.
                string text = "";
                string str2 = "";
                string str3 = "";
                string str4 = "";
                // Clearing first keeps positions aligned with this pass only, since duplicate
                // counting and the write-back index these lists from zero.
                this._Dest_FileTime_PureName_List.Clear();
                this._Dest_FileTime_Extension_List.Clear();
                this._Ori_Index_List.Clear();
                if (PhotoDateTime_ToFilename.Data.Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                {
                    for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        // Joining the path and name and then stripping keeps only the last segment
                        // without its extension; for example, Dest_Path C:\pics with IMG_01.jpg
                        // gives IMG_01. The destination name, not the original, is the base for
                        // the new name.
                        text = Path.GetFileNameWithoutExtension((FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + @"\") + FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension);
                        // Chooses the time layout by index. Indexes 0 to 7 go through
                        // string.Format and 8 to 12 through ToString with a fixed pattern, both
                        // using the current culture, while 13 uses the pattern stored in
                        // Curr_State. For example, HHmmss turns 9:05:03 into 090503, and fff
                        // appends milliseconds.
                        switch (datetime_display_format_index)
                        {
                            case 0:
                                str2 = string.Format("{0:yyyy年M月d日_t}", FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time);
                                break;

                            case 1:
                                str2 = string.Format("{0:yyyy年M月d日_T}", FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time);
                                break;

                            case 2:
                                str2 = string.Format("{0:yyyy年M月d日_h:mm}", FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time);
                                break;

                            case 3:
                                str2 = string.Format("{0:yyyy年M月d日_h:mm:ss}", FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time);
                                break;

                            case 4:
                                str2 = string.Format("{0:yyyy年M月d日_T}", FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time);
                                break;

                            case 5:
                                str2 = string.Format("{0:yyMMdd_t}", FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time);
                                break;

                            case 6:
                                str2 = string.Format("{0:yyMMdd_HHmmss}", FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time);
                                break;

                            case 7:
                                str2 = string.Format("{0:yyMMdd_HHmmssfff}", FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time);
                                break;

                            case 8:
                                str2 = FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time.ToString("yyMMdd_t");
                                break;

                            case 9:
                                str2 = FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time.ToString("yyyy年M月d日_t");
                                break;

                            case 10:
                                str2 = FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time.ToString("yyyy年M月d日_HHmmss");
                                break;

                            case 11:
                                str2 = FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time.ToString("yyyy年MM月dd日_HHmmssfff");
                                break;

                            case 12:
                                str2 = FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time.ToString("MM月dd日_HH時mm分ss秒");
                                break;

                            case 13:
                                // If ToString throws on this pattern, the outer catch reports it
                                // and Replace_Files_Names is not reached, so no
                                // Dest_Filename_Extension changes.
                                str2 = FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Taken_Time.ToString(PhotoDateTime_ToFilename.Data.Curr_State._Custom_DateTime_OutputFormat);
                                break;
                        }
                        // Placement example: with time text X, separator _ and current name
                        // IMG_01, Before gives X_IMG_01 and After gives IMG_01_X. With
                        // is_display_filename false, the name is just X.
                        if (is_display_filename)
                        {
                            if (PhotoDateTime_ToFilename.Data.Curr_State._FileTimeToFilename_Location == FileTimeToFilenameLocation.Before)
                            {
                                str3 = (str2 + prefix_string_datetime) + text;
                            }
                            else if (PhotoDateTime_ToFilename.Data.Curr_State._FileTimeToFilename_Location == FileTimeToFilenameLocation.After)
                            {
                                str3 = (text + prefix_string_datetime) + str2;
                            }
                        }
                        else if (!is_display_filename)
                        {
                            str3 = str2;
                        }
                        // Path.GetExtension keeps the dot, giving for example .jpg, and returns an
                        // empty string for a name without one; adding the extension back after
                        // numbering keeps the suffix in front of it.
                        str4 = Path.GetExtension(FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension);
                        this._Dest_FileTime_PureName_List.Add(str3);
                        this._Dest_FileTime_Extension_List.Add(str4);
                    }
                    // Order matters here. Duplicates are counted on the finished list before any
                    // suffix is added, and names are written back only after numbering, so files
                    // sharing a time get distinct names.
                    this.Record_DuplicateValue_And_Times(this._Dest_FileTime_PureName_List);
                    this.Reset_DuplicateValue_Name(prefix_string_index);
                    this.Replace_Files_Names(main_window);
                }
                else if (PhotoDateTime_ToFilename.Data.Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                {
                    for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List.Count; j++)
                    {
                        // Indices are visited in ascending order, so _Ori_Index_List and the name
                        // lists stay parallel. When nothing is selected, no file matches and the
                        // pass renames nothing.
                        if (this.Is_Ori_File(j, main_window))
                        {
                            this._Ori_Index_List.Add(j);
                            text = Path.GetFileNameWithoutExtension((FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Path + @"\") + FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Filename_Extension);
                            switch (datetime_display_format_index)
                            {
                                case 0:
                                    str2 = string.Format("{0:yyyy年M月d日_t}", FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time);
                                    break;

                                case 1:
                                    str2 = string.Format("{0:yyyy年M月d日_T}", FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time);
                                    break;

                                case 2:
                                    str2 = string.Format("{0:yyyy年M月d日_h:mm}", FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time);
                                    break;

                                case 3:
                                    str2 = string.Format("{0:yyyy年M月d日_h:mm:ss}", FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time);
                                    break;

                                case 4:
                                    str2 = string.Format("{0:yyyy年M月d日_T}", FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time);
                                    break;

                                case 5:
                                    str2 = string.Format("{0:yyMMdd_t}", FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time);
                                    break;

                                case 6:
                                    str2 = string.Format("{0:yyMMdd_HHmmss}", FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time);
                                    break;

                                case 7:
                                    str2 = string.Format("{0:yyMMdd_HHmmssfff}", FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time);
                                    break;

                                case 8:
                                    str2 = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time.ToString("yyMMdd_t");
                                    break;

                                case 9:
                                    str2 = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time.ToString("yyyy年M月d日_t");
                                    break;

                                case 10:
                                    str2 = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time.ToString("yyyy年M月d日_HHmmss");
                                    break;

                                case 11:
                                    str2 = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time.ToString("yyyy年MM月dd日_HHmmssfff");
                                    break;

                                case 12:
                                    str2 = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time.ToString("MM月dd日_HH時mm分ss秒");
                                    break;

                                case 13:
                                    str2 = FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Taken_Time.ToString(PhotoDateTime_ToFilename.Data.Curr_State._Custom_DateTime_OutputFormat);
                                    break;
                            }
                            if (is_display_filename)
                            {
                                if (PhotoDateTime_ToFilename.Data.Curr_State._FileTimeToFilename_Location == FileTimeToFilenameLocation.Before)
                                {
                                    str3 = (str2 + prefix_string_datetime) + text;
                                }
                                else if (PhotoDateTime_ToFilename.Data.Curr_State._FileTimeToFilename_Location == FileTimeToFilenameLocation.After)
                                {
                                    str3 = (text + prefix_string_datetime) + str2;
                                }
                            }
                            else if (!is_display_filename)
                            {
                                str3 = str2;
                            }
                            str4 = Path.GetExtension(FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Filename_Extension);
                            this._Dest_FileTime_PureName_List.Add(str3);
                            this._Dest_FileTime_Extension_List.Add(str4);
                        }
                    }
                    // These are the same three steps as in Modify_AllFile, but over the selected
                    // files only, so clashes are numbered among the selection and not against
                    // unselected files.
                    this.Record_DuplicateValue_And_Times(this._Dest_FileTime_PureName_List);
                    this.Reset_DuplicateValue_Name(prefix_string_index);
                    this.Replace_Files_Names(main_window);
                }
            }
            catch (Exception exception)
            {
                // Any exception in the pass ends up here, and the lists may be half filled. The
                // shared file list is changed only if the failure happened inside
                // Replace_Files_Names.
                MessageBox.Show("出現異常!:" + exception.ToString());
            }
        }
        /// <summary>
        /// Dispatches each sort kind. Name and modified-name keys go through Sort_WithMonth and
        /// path keys through Sort_WithNotMonth, both of which use NaturalSortComparer, while taken
        /// time is compared directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sort_List_WithHumNum(SortKind sort_kind)
        {
            try
            {
                switch (sort_kind)
                {
                    case SortKind.Asc_ByName:
                        this.Sort_WithMonth(SortKind.Asc_ByName);
                        break;

                    case SortKind.Asc_ByModifyName:
                        this.Sort_WithMonth(SortKind.Asc_ByModifyName);
                        break;

                    case SortKind.Asc_ByPath:
                        this.Sort_WithNotMonth(SortKind.Asc_ByPath);
                        break;

                    case SortKind.Asc_TakenTime:
                        // List.Sort is not stable, so files with equal Ori_Taken_Time may swap
                        // places.
                        FileInfo_List._ALSADEX_FileInfo_List.Sort((ALSADEX_FileInfo x, ALSADEX_FileInfo y) => x.Ori_Taken_Time.CompareTo(y.Ori_Taken_Time));
                        break;

                    case SortKind.Dsc_ByName:
                        this.Sort_WithMonth(SortKind.Dsc_ByName);
                        break;

                    case SortKind.Dsc_ByModifyName:
                        this.Sort_WithMonth(SortKind.Dsc_ByModifyName);
                        break;

                    case SortKind.Dsc_ByPath:
                        this.Sort_WithNotMonth(SortKind.Dsc_ByPath);
                        break;

                    case SortKind.Dsc_TakenTime:
                        // Descending order comes from swapping x and y in the comparison rather
                        // than reversing afterwards.
                        FileInfo_List._ALSADEX_FileInfo_List.Sort((ALSADEX_FileInfo x, ALSADEX_FileInfo y) => y.Ori_Taken_Time.CompareTo(x.Ori_Taken_Time));
                        break;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("出現異常!:" + exception.ToString());
            }
        }
        /// <summary>
        /// Sorts by plain CompareTo on the key strings, with no natural-order comparer, so file10
        /// sorts before file2. The modify-name kinds have no case here, so they leave the list as
        /// it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sort_List_WithNotHumNum(SortKind sort_kind)
        {
            try
            {
                switch (sort_kind)
                {
                    case SortKind.Asc_ByName:
                        FileInfo_List._ALSADEX_FileInfo_List.Sort((ALSADEX_FileInfo x, ALSADEX_FileInfo y) => x.Ori_Filename_Extension.CompareTo(y.Ori_Filename_Extension));
                        break;

                    case SortKind.Asc_ByPath:
                        FileInfo_List._ALSADEX_FileInfo_List.Sort((ALSADEX_FileInfo x, ALSADEX_FileInfo y) => x.Ori_Path_Filename.CompareTo(y.Ori_Path_Filename));
                        break;

                    case SortKind.Asc_TakenTime:
                        FileInfo_List._ALSADEX_FileInfo_List.Sort((ALSADEX_FileInfo x, ALSADEX_FileInfo y) => x.Ori_Taken_Time.CompareTo(y.Ori_Taken_Time));
                        break;

                    case SortKind.Dsc_ByName:
                        FileInfo_List._ALSADEX_FileInfo_List.Sort((ALSADEX_FileInfo x, ALSADEX_FileInfo y) => y.Ori_Filename_Extension.CompareTo(x.Ori_Filename_Extension));
                        break;

                    case SortKind.Dsc_ByPath:
                        FileInfo_List._ALSADEX_FileInfo_List.Sort((ALSADEX_FileInfo x, ALSADEX_FileInfo y) => y.Ori_Path_Filename.CompareTo(x.Ori_Path_Filename));
                        break;

                    case SortKind.Dsc_TakenTime:
                        FileInfo_List._ALSADEX_FileInfo_List.Sort((ALSADEX_FileInfo x, ALSADEX_FileInfo y) => y.Ori_Taken_Time.CompareTo(x.Ori_Taken_Time));
                        break;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }
        /// <summary>
        /// Tells whether the file at the given index of the shared list is one of the rows selected
        /// in lvName. It matches on original name, destination name and original path rather than
        /// on object identity. The first match returns true, and no selection or no match returns
        /// false. Each call walks the whole selection, so a region pass costs the number of files
        /// times the number of selected rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Is_Ori_File(int takenDatetimeLoopCount, MainWindow main_window)
        {
            {
                ALSADEX_FileInfo info;
                int num = 0;
                for (; num < main_window.lvName.SelectedItems.Count; num = num + 1)
                {
                    // The cast assumes every selected row is an ALSADEX_FileInfo; anything else
                    // throws InvalidCastException, which the caller's handler catches.
                    info = (ALSADEX_FileInfo)main_window.lvName.SelectedItems[num];
                    if (((info.Ori_Filename_Extension == FileInfo_List._ALSADEX_FileInfo_List[takenDatetimeLoopCount].Ori_Filename_Extension) && (info.Dest_Filename_Extension == FileInfo_List._ALSADEX_FileInfo_List[takenDatetimeLoopCount].Dest_Filename_Extension)) && (info.Ori_Path == FileInfo_List._ALSADEX_FileInfo_List[takenDatetimeLoopCount].Ori_Path))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the number of characters in the decimal form, so 9 gives 1 and 12 gives 2. It is
        /// used to pad suffixes to the width of a group's size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int Get_Digite_Count(int int_value)
        {
            return int_value.ToString().Length;
        }
        /// <summary>
        /// Left-pads num with zeros to desired_num_of_digit characters, so (7, 3) gives 007. If num
        /// already has that many digits or more, count is zero or negative and the number is
        /// returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string int_to_string(int num, int desired_num_of_digit)
        {
            string str = num.ToString();
            int length = str.Length;
            for (int count = desired_num_of_digit - length, i = 0; i < count; i++)
            {
                str = "0" + str;
            }
            return str;
        }
        /// <summary>
        /// Reorders the shared list by the natural order of the original or destination file name.
        /// The keys are collected and sorted separately, then the list is rebuilt by matching each
        /// sorted key to the first remaining item with the same key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Sort_WithMonth(SortKind sort_kind)
        {
            // source_List holds the keys, and list2 is a copy of the list that items are drawn
            // from while the shared list is rebuilt.
            List<String> source_List = new List<String>();
            List<ALSADEX_FileInfo> list2 = new List<ALSADEX_FileInfo>();
            switch (sort_kind)
            {
                case SortKind.Asc_ByName:
                    for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        source_List.Add(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension);
                    }
                    break;

                case SortKind.Asc_ByModifyName:
                    for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List.Count; j++)
                    {
                        source_List.Add(FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Filename_Extension);
                    }
                    break;

                case SortKind.Dsc_ByName:
                    for (int k = 0; k < FileInfo_List._ALSADEX_FileInfo_List.Count; k++)
                    {
                        source_List.Add(FileInfo_List._ALSADEX_FileInfo_List[k].Ori_Filename_Extension);
                    }
                    break;

                case SortKind.Dsc_ByModifyName:
                    for (int m = 0; m < FileInfo_List._ALSADEX_FileInfo_List.Count; m++)
                    {
                        source_List.Add(FileInfo_List._ALSADEX_FileInfo_List[m].Dest_Filename_Extension);
                    }
                    break;
            }
            // GetRange copies the element references into a new list, so clearing the shared list
            // below does not lose the items.
            list2 = FileInfo_List._ALSADEX_FileInfo_List.GetRange(0, FileInfo_List._ALSADEX_FileInfo_List.Count);
            switch (sort_kind)
            {
                case SortKind.Asc_ByName:
                    // Sorts the keys in ascending order with the natural-sort comparer; the Select
                    // and extra ToList calls only copy the list.
                    source_List = (from x in source_List.ToList<string>() select x).ToList<string>().OrderBy<string, string>(x => x, new NaturalSortComparer<string>(true)).ToList<string>();
                    break;

                case SortKind.Asc_ByModifyName:
                    source_List = (from x in source_List.ToList<string>() select x).ToList<string>().OrderBy<string, string>(x => x, new NaturalSortComparer<string>(true)).ToList<string>();
                    break;

                case SortKind.Dsc_ByName:
                    source_List = (from x in source_List.ToList<string>() select x).ToList<string>().OrderBy<string, string>(x => x, new NaturalSortComparer<string>(true)).ToList<string>();
                    // Descending order is the ascending result reversed.
                    source_List.Reverse();
                    break;

                case SortKind.Dsc_ByModifyName:
                    source_List = (from x in source_List.ToList<string>() select x).ToList<string>().OrderBy<string, string>(x => x, new NaturalSortComparer<string>(true)).ToList<string>();
                    source_List.Reverse();
                    break;
            }
            // From here until the rebuild loop ends, the shared list holds only the items already
            // placed.
            FileInfo_List._ALSADEX_FileInfo_List.Clear();
            switch (sort_kind)
            {
                case SortKind.Asc_ByName:
                    for (int num2 = 0; num2 < source_List.Count; num2++)
                    {
                        for (int num3 = 0; num3 < list2.Count; num3++)
                        {
                            // The == operator compares ordinally. Removing the matched item makes
                            // a later equal key take the next remaining item, and break moves on
                            // to the next key. For example, keys a2, a10, a10 place one a10 item
                            // and then the other, so no item is lost or repeated.
                            if (source_List[num2] == list2[num3].Ori_Filename_Extension)
                            {
                                FileInfo_List._ALSADEX_FileInfo_List.Add(list2[num3]);
                                list2.RemoveAt(num3);
                                break;
                            }
                        }
                    }
                    break;

                case SortKind.Asc_ByModifyName:
                    for (int num4 = 0; num4 < source_List.Count; num4++)
                    {
                        for (int num5 = 0; num5 < list2.Count; num5++)
                        {
                            if (source_List[num4] == list2[num5].Dest_Filename_Extension)
                            {
                                FileInfo_List._ALSADEX_FileInfo_List.Add(list2[num5]);
                                list2.RemoveAt(num5);
                                break;
                            }
                        }
                    }
                    break;

                case SortKind.Dsc_ByName:
                    for (int num6 = 0; num6 < source_List.Count; num6++)
                    {
                        for (int num7 = 0; num7 < list2.Count; num7++)
                        {
                            if (source_List[num6] == list2[num7].Ori_Filename_Extension)
                            {
                                FileInfo_List._ALSADEX_FileInfo_List.Add(list2[num7]);
                                list2.RemoveAt(num7);
                                break;
                            }
                        }
                    }
                    break;

                case SortKind.Dsc_ByModifyName:
                    for (int num8 = 0; num8 < source_List.Count; num8++)
                    {
                        for (int num9 = 0; num9 < list2.Count; num9++)
                        {
                            if (source_List[num8] == list2[num9].Dest_Filename_Extension)
                            {
                                FileInfo_List._ALSADEX_FileInfo_List.Add(list2[num9]);
                                list2.RemoveAt(num9);
                                break;
                            }
                        }
                    }
                    break;
            }
            source_List.Clear();
            list2.Clear();
        }
        /// <summary>
        /// Natural-order sort on the full original path. It is rebuilt the same way as
        /// Sort_WithMonth, matching on Ori_Path_Filename and removing each matched item, so a
        /// photo listed twice stays listed twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Sort_WithNotMonth(SortKind sort_kind)
        {
            List<String> source_List = new List<String>();
            List<ALSADEX_FileInfo> list2 = new List<ALSADEX_FileInfo>();
            // Keys are Ori_Path_Filename for both sort kinds, so only the direction differs
            // between Asc_ByPath and Dsc_ByPath.
            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
            {
                source_List.Add(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
            }
            list2 = FileInfo_List._ALSADEX_FileInfo_List.GetRange(0, FileInfo_List._ALSADEX_FileInfo_List.Count);
            switch (sort_kind)
            {
                case SortKind.Asc_ByPath:
                    source_List = (from x in source_List.ToList<string>() select x).ToList<string>().OrderBy<string, string>(x => x, new NaturalSortComparer<string>(true)).ToList<string>();
                    break;

                case SortKind.Dsc_ByPath:
                    source_List = (from x in source_List.ToList<string>() select x).ToList<string>().OrderBy<string, string>(x => x, new NaturalSortComparer<string>(true)).ToList<string>();
                    source_List.Reverse();
                    break;
            }
            // The rebuild checks each sorted key against the remaining copy, so the pass is
            // quadratic in the number of files.
            FileInfo_List._ALSADEX_FileInfo_List.Clear();
            for (int j = 0; j < source_List.Count; j++)
            {
                for (int k = 0; k < list2.Count; k++)
                {
                    if (source_List[j] == list2[k].Ori_Path_Filename)
                    {
                        FileInfo_List._ALSADEX_FileInfo_List.Add(list2[k]);
                        list2.RemoveAt(k);
                        break;
                    }
                }
            }
            source_List.Clear();
            list2.Clear();
        }
        /// <summary>
        /// Counts how often each name occurs by comparing every pair, so the cost grows with the
        /// square of the list length. A name seen twice or more is added once with its total count;
        /// for example, names A, B, A, A give A with 3, and B is left out. An empty list leaves
        /// both outputs empty. The parameter shares the field's name and is the list that is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Record_DuplicateValue_And_Times(List<string> _Dest_FileTime_PureName_List)
        {
            int num = 0;
            this._DuplicateValue_FileTimeString_List.Clear();
            this._DuplicateCount_FileTimeString_List.Clear();
            for (int i = 0; i < _Dest_FileTime_PureName_List.Count; i++)
            {
                for (int j = 0; j < _Dest_FileTime_PureName_List.Count; j++)
                {
                    if (_Dest_FileTime_PureName_List[i] == _Dest_FileTime_PureName_List[j])
                    {
                        // The inner loop also meets i itself, so num is at least 1 and a name that
                        // occurs only once never reaches 2.
                        num++;
                    }
                }
                // Contains stops later copies of a name from adding it again.
                if ((num >= 2) && !this._DuplicateValue_FileTimeString_List.Contains(_Dest_FileTime_PureName_List[i]))
                {
                    this._DuplicateValue_FileTimeString_List.Add(_Dest_FileTime_PureName_List[i]);
                    this._DuplicateCount_FileTimeString_List.Add(num);
                }
                num = 0;
            }
        }
        /// <summary>
        /// Appends prefix_string_index and a running number to every copy of each duplicated name.
        /// Copies are numbered from 1 upward in list order and padded to the digit count of the
        /// group's size. A name in 12 places becomes name, prefix, then 01 through 12, while a name
        /// in 3 places gets 1, 2 and 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Reset_DuplicateValue_Name(string prefix_string_index)
        {
            string newValue = "";
            int desired_num_of_digit = 0;
            string str2 = "";
            int num3 = 1;
            for (int i = 0; i < this._DuplicateValue_FileTimeString_List.Count; i++)
            {
                desired_num_of_digit = this.Get_Digite_Count(this._DuplicateCount_FileTimeString_List[i]);
                for (int j = 0; j < this._Dest_FileTime_PureName_List.Count; j++)
                {
                    // Entries are matched against the recorded value rather than against each
                    // other, so the loop finds every copy in list order.
                    if (this._DuplicateValue_FileTimeString_List[i] == this._Dest_FileTime_PureName_List[j])
                    {
                        str2 = this.int_to_string(num3, desired_num_of_digit);
                        // Replacing the whole string with itself plus the suffix amounts to
                        // appending prefix_string_index and the padded number.
                        newValue = this._Dest_FileTime_PureName_List[j].Replace(this._Dest_FileTime_PureName_List[j], this._Dest_FileTime_PureName_List[j] + prefix_string_index + str2);
                        this._Dest_FileTime_PureName_List[j] = newValue;
                        num3++;
                    }
                }
                // The counter restarts at 1 for the next duplicated name.
                num3 = 1;
            }
        }
        /// <summary>
        /// Writes the new names back. The pure-name and extension lists are parallel and in list
        /// order. In Modify_AllFile mode index i maps straight onto the file list. In region mode,
        /// entry j belongs to the file at _Ori_Index_List[j]. Both depend on the order the lists
        /// were filled in Translate_FileTakenTime_ToFilename.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Replace_Files_Names(MainWindow main_window)
        {
            // The mode is read again here, so it must stay the same between building the lists and
            // this write-back.
            if (PhotoDateTime_ToFilename.Data.Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
            {
                for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                {
                    // Name and extension are joined directly, so the extension's dot comes from
                    // Path.GetExtension.
                    FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = this._Dest_FileTime_PureName_List[i] + this._Dest_FileTime_Extension_List[i];
                }
                return;
            }
            if (PhotoDateTime_ToFilename.Data.Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
            {
                for (int j = 0; j < this._Ori_Index_List.Count; j++)
                {
                    FileInfo_List._ALSADEX_FileInfo_List[this._Ori_Index_List[j]].Dest_Filename_Extension = this._Dest_FileTime_PureName_List[j] + this._Dest_FileTime_Extension_List[j];
                }
            }
        }
        /// <summary>
        /// Creates all five lists here so each pass can clear and fill them without null checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Process_FileInfo()
        {
            this._Dest_FileTime_PureName_List = new List<string>();
            this._Dest_FileTime_Extension_List = new List<string>();
            this._DuplicateValue_FileTimeString_List = new List<string>();
            this._DuplicateCount_FileTimeString_List = new List<int>();
            this._Ori_Index_List = new List<int>();
        }
    }
}
