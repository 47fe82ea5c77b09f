/*
 * Renames a list of files to new names in place, while a progress bar and status text show the
 * work, then lists every file it could not rename. Once the window is drawn, one of three rename
 * routines runs, chosen by the ProgressBarDataSource value given to the constructor; two of them
 * read the same FromExcel lists. Each routine first runs a clash step: if two entries in one
 * folder would get the same new name, it sets Curr_State._Is_Stopped_AllRename, shows the clashing
 * paths and closes the window. Otherwise it moves aside any file that already holds another
 * entry's target name, and the routine then moves each file and records failures in three parallel
 * lists. The read-only helpers share the b1_Set_isreadonly field with the loop, so the attribute
 * can be put back after a move or a failure.
 */
using PhotoDateTime_ToFilename.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace PhotoDateTime_ToFilename.Etc_1
{
    /// <summary>
    /// wndProgress_RenameSrc.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndProgress_RenameSrc : Window
    {
        #region >>> 변수 및 초기화

        /// <summary>
        /// Index i of the three _NotRename lists together describes one failed entry: source path,
        /// intended target and a cause code (0 for a missing source, 2 for a skipped read-only
        /// file, 100 for an exception).
        /// </summary>
        public List<string> _NotRename_Src_Path_Filename;
        public List<string> _NotRename_Dest_Path_Filename;
        public List<int> _NotRename_Error_Cause;
        /// <summary>
        /// Target path of the entry being processed. It is a field so that the catch block can
        /// still report the target built before the exception.
        /// </summary>
        public string _One_Dest_PathFilename;

        /// <summary>
        /// Set once in the constructor and read when the window is drawn to pick the rename
        /// routine.
        /// </summary>
        public ProgressBarDataSource _ProgressBar_DataSource;

        /// <summary>
        /// Filled by the clash checks and handed to wndError_List when a clash stops the run.
        /// </summary>
        public List<string> _Overlaped_Dest_PathFilename;

        #endregion

        #region >>> 생성자 delegate void UpdateProgressBarDelegate

        /// <summary>
        /// Matches DependencyObject.SetValue(DependencyProperty, object), so progressBar1.SetValue
        /// can be queued on the Dispatcher to move the bar from inside the rename loops.
        /// </summary>
        private delegate void UpdateProgressBarDelegate(DependencyProperty dp, object value);

        /// <summary>
        /// progressbar를 보여 주기 위한 윈도우 창 생성자
        /// </summary>
        /// <param name="progressbar_datasource"> 이미지 파일 위치, Excel 파일 위치, Txt 파일 위치 3가지 상황을 구분한다.</param>
        public wndProgress_RenameSrc(ProgressBarDataSource progressbar_datasource)
        {
            // The lists start empty, and each rename routine clears them again, so the report only
            // shows the failures from the current run.
            _NotRename_Src_Path_Filename = new List<string>();
            _NotRename_Dest_Path_Filename = new List<string>();
            _NotRename_Error_Cause = new List<int>();
            _One_Dest_PathFilename = "";

            _Overlaped_Dest_PathFilename = new List<string>();

            InitializeComponent();
            _ProgressBar_DataSource = progressbar_datasource;
        }

        #endregion

        #region >>> Event Handler ContentRendered_컨텐츠 Render 시작시 : Window_ContentRendered

        /// <summary>
        /// 정상 작동 후 renaming 실행 2020-07-14 7:27
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e) // ContentRendered_컨텐츠 Render 시작시
        {
            // ContentRendered fires after the window is first drawn, so the work begins with the
            // progress UI already visible. The work runs on the UI thread, and the window updates
            // only through the Dispatcher calls inside the loops. The default case renames
            // nothing.
            switch (_ProgressBar_DataSource)
            {
                case ProgressBarDataSource.FromCommon:
                    Rename_File();
                    break;
                case ProgressBarDataSource.FromExcel:
                    Rename_File_FromExcel();
                    break;
                case ProgressBarDataSource.FromTxt:
                    Rename_File_FromTxt();
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region >>> (_Ori_ALSADEX_FileInfo_List, _ALSADEX_FileInfo_List) 파일명 바꾸기 내부 함수 Rename_File() & Rename_File_FromExcel() & Rename_File_FromTxt() (Txt)

        public void Rename_File() // Image
        {
            new List<string>();
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            // The clash check and the moving-aside of blocking files both happen before any file
            // gets its final name.
            wg_S1_Overlaped_Dest_PathFilename();

            // A clash stopped the run and closed this window, so no file is moved.
            if (Curr_State._Is_Stopped_AllRename) { return; }

            // The bar is reset because the clash step used it for its own pass.
            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List.Count;
            progressBar1.Value = 0;

            // Counts only files that were actually moved. Skipped and failed entries do not
            // advance the bar until the final value is set after the loop.
            double Cnt = 0;
            UpdateProgressBarDelegate updatePbDelegate =
                new UpdateProgressBarDelegate(progressBar1.SetValue);

            txbStatus.Text = "이미지 파일명 변경 중...!!";
            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List.Count; i++) // 전체 리스트 횟수 반복
            {
                try
                {
                    // The target is the same entry's folder joined to the new name with a
                    // backslash, so every file is renamed in place, also after a sort. For example,
                    // "D:\Pics" and "20200714_072700.jpg" give "D:\Pics\20200714_072700.jpg".
                    _One_Dest_PathFilename = FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path + @"\" + FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;

                    // An entry that already has its target name is skipped. It is neither counted
                    // nor reported.
                    if (FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename == _One_Dest_PathFilename) { continue; }

                    // A source that no longer exists is reported with code 0, and File.Move is not
                    // tried.
                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0); // 0은 구버전 파일 없음.

                        continue;
                    }


                    // The result is kept in the field so that the code after File.Move, and the
                    // catch block, know whether the read-only attribute was cleared and must be
                    // set again.
                    b1_Set_isreadonly = isreadonly_FileCheck(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                    if (b1_Set_isreadonly)
                    {
                        // With _Is_Rename_ReadonlyFile off, a read-only file is reported with code
                        // 2 and left alone. With it on, the attribute is cleared first so the move
                        // can go ahead.
                        if (!Curr_State._Is_Rename_ReadonlyFile)
                        {
                            _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                            _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                            _NotRename_Error_Cause.Add(2); // 2는 읽기 전용으로 이름 바꾸기 제외

                            continue;

                        }
                        else // 읽기 전용으로 이름 바꾸기 냅둠
                        {
                            // 읽기 전용 false로 변경
                            isreadonly_FileRelease(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                        }
                    }

                    // File.Move throws if the target already exists or the source is locked, and
                    // the entry then ends in the catch block with code 100.
                    File.Move(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename, _One_Dest_PathFilename);

                    // Only the ReadOnly attribute was cleared and is set back; the file keeps its
                    // other attributes.
                    if (b1_Set_isreadonly)
                    {
                        // 읽기 전용으로 변경
                        isreadonly_FileReset(_One_Dest_PathFilename);

                        // Cleared so that the next entry does not inherit this file's read-only
                        // state.
                        b1_Set_isreadonly = false;
                    }


                    Cnt++;
                    // A synchronous Invoke at Background priority makes the dispatcher handle
                    // pending work, such as rendering, before it returns. This lets the bar
                    // repaint while the loop still holds the UI thread.
                    this.Dispatcher.Invoke(updatePbDelegate,
                    System.Windows.Threading.DispatcherPriority.Background,
                    new object[] { ProgressBar.ValueProperty, Cnt });
                }
                catch (Exception exp)
                {
                    // A read-only file that was released but not moved gets its read-only state
                    // back.
                    if (b1_Set_isreadonly && File.Exists(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename) && !isreadonly_FileCheck(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename))
                    {
                        isreadonly_FileReset(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                    }
                    // Any exception is reported as code 100, and the loop goes on with the next
                    // entry.
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(100);
                }
            } // 전체 리스트 횟수 반복 for

            // Setting the bar to the full count covers the entries that were skipped or failed.
            // For example, with 10 entries of which 2 were skipped, the bar stands at 8 after the
            // loop and is set to 10 here.
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List.Count;
            txbStatus.Text = "이미지 파일명 변경 Work 완료!!";

            // The close button is enabled only now, and Window_KeyUp checks it, so the window
            // cannot be closed while files are being moved.
            btClose.IsEnabled = true;

            // The failure list is filled and shown only when at least one entry failed.
            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Open_NotRename_ListBox();
            }

            // With auto-close on, the window closes as the close button would, with DialogResult
            // true.
            if (Curr_State._Is_AutoClose_ProgressbarWindow)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Follows the same steps as Rename_File, over the FromExcel lists and with the matching
        /// clash step.
        /// </summary>
        public void Rename_File_FromExcel() // Excel File
        {
            new List<string>();
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            wg_S2_Overlaped_Dest_FromExcel_PathFilename();

            // A clash stopped the run and closed this window, so no file is moved.
            if (Curr_State._Is_Stopped_AllRename) { return; }

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0;

            double Cnt = 0;
            UpdateProgressBarDelegate updatePbDelegate =
                new UpdateProgressBarDelegate(progressBar1.SetValue);

            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; i++) // 전체 리스트 횟수 반복
            {
                try
                {
                    // The folder comes from _Ori_ALSADEX_FileInfo_List_FromExcel and the new name
                    // from _ALSADEX_FileInfo_List_FromExcel, both at index i, so the two lists
                    // must stay aligned entry for entry.
                    _One_Dest_PathFilename = FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Path + @"\" + FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension;

                    if (FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename == _One_Dest_PathFilename) { continue; }

                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0); // 0은 구버전 파일 없음.

                        continue;
                    }

                    // 읽기 전용으로 인한 사고방지
                    if (isreadonly_FileCheck(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename) && !Curr_State._Is_Rename_ReadonlyFile)
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2); // 2는 읽기 전용으로 이름 바꾸기 제외

                        continue;
                    }

                    if (b1_Set_isreadonly)
                    {
                        isreadonly_FileRelease(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    }

                    File.Move(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename, _One_Dest_PathFilename);

                    if (b1_Set_isreadonly)
                    {
                        // 읽기 전용으로 변경
                        isreadonly_FileReset(_One_Dest_PathFilename);

                        b1_Set_isreadonly = false;
                    }

                    Cnt++;
                    this.Dispatcher.Invoke(updatePbDelegate,
                    System.Windows.Threading.DispatcherPriority.Background,
                    new object[] { ProgressBar.ValueProperty, Cnt });
                }
                catch (Exception exp)
                {
                    // Every exception in this loop is recorded as code 100, like in the image
                    // routine.
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(100);
                }

            } // 전체 리스트 횟수 반복 for

            // As in the image routine, the final value covers entries that did not advance the
            // bar.
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            txbStatus.Text = "이미지 파일명 변경 Work 완료!!";

            btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Open_NotRename_ListBox();
            }

            if (Curr_State._Is_AutoClose_ProgressbarWindow)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Reads the same _FromExcel lists and runs the same clash step as Rename_File_FromExcel,
        /// so its steps and rules are the same as that routine's.
        /// </summary>
        public void Rename_File_FromTxt() // Txt File
        {
            new List<string>();
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            wg_S2_Overlaped_Dest_FromExcel_PathFilename();

            // A clash stopped the run and closed this window, so no file is moved.
            if (Curr_State._Is_Stopped_AllRename) { return; }

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0;

            double Cnt = 0;
            UpdateProgressBarDelegate updatePbDelegate =
                new UpdateProgressBarDelegate(progressBar1.SetValue);

            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; i++) // 전체 리스트 횟수 반복
            {
                try
                {
                    // Also builds the target from the Ori list's folder and the other list's new
                    // name at the same index, so both lists must stay aligned.
                    _One_Dest_PathFilename = FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Path + @"\" + FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension;

                    if (FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename == _One_Dest_PathFilename) { continue; }

                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0); // 0은 구버전 파일 없음.

                        continue;
                    }

                    // 읽기 전용으로 인한 사고방지
                    if (isreadonly_FileCheck(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename) && !Curr_State._Is_Rename_ReadonlyFile)
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2); // 2는 읽기 전용으로 이름 바꾸기 제외

                        continue;
                    }

                    // set false for readonly release
                    if (b1_Set_isreadonly)
                    {
                        isreadonly_FileRelease(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    }

                    File.Move(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename, _One_Dest_PathFilename);

                    if (b1_Set_isreadonly)
                    {
                        // 읽기 전용으로 변경
                        isreadonly_FileReset(_One_Dest_PathFilename);

                        b1_Set_isreadonly = false;
                    }

                    Cnt++;
                    this.Dispatcher.Invoke(updatePbDelegate,
                    System.Windows.Threading.DispatcherPriority.Background,
                    new object[] { ProgressBar.ValueProperty, Cnt });
                }
                catch (Exception exp)
                {
                    // Every exception is recorded as code 100.
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(100);
                }

            } // 전체 리스트 횟수 반복 for

            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            txbStatus.Text = "이미지 파일명 변경 Work 완료!!";

            btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Open_NotRename_ListBox();
            }

            if (Curr_State._Is_AutoClose_ProgressbarWindow)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Setting DialogResult needs a window opened with ShowDialog. True tells the caller that
        /// the run finished, even if failures are listed; the clash path sets false instead.
        /// </summary>
        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;

            if (this != null)
            {
                this.Close();
            }
        }

        #endregion

        #region >>> KeyUp Key 입력시 창 닫기 : Window_KeyUp

        /// <summary>
        /// Enter를 입력해도 focus 없는 상태이면 창이 안 닫히는 문제 해결
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter, Space and Escape all close the window. They are handled at window level
            // because the close button may not have keyboard focus, and only once that button is
            // enabled, so a key pressed while files are renamed does not close the window.
            if (!btClose.IsEnabled) { return; }

            if (e.Key == Key.Return)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == Key.Space)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == Key.Escape)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
        }

        #endregion

        #region >>> 읽기 전용 설정 : isreadonly_FileCheck, isreadonly_FileRelease, isreadonly_FileReset

        /// <summary>
        /// Holds the FileInfo made by the last read-only check. It is only used to read IsReadOnly.
        /// </summary>
        private FileInfo file_info1;
        /// <summary>
        /// Set by Rename_File from the read-only check and cleared after the attribute is put back.
        /// It links the check, the move and the catch block for the current entry.
        /// </summary>
        private bool b1_Set_isreadonly;

        /// <summary>
        /// The result comes from FileInfo.IsReadOnly, which reads the ReadOnly bit of the file's
        /// attributes.
        /// </summary>
        private bool isreadonly_FileCheck(string path_filename)
        {
            file_info1 = new FileInfo(path_filename);

            return file_info1.IsReadOnly;
        }

        private void isreadonly_FileRelease(string path_filename)
        {
            // Only ReadOnly is cleared, so that File.Move can act on the file; the other
            // attributes stay.
            File.SetAttributes(path_filename, File.GetAttributes(path_filename) & ~FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Called with the new path after a move, or with the old path when a move failed, so the
        /// attribute goes back on whichever file now exists.
        /// </summary>
        private void isreadonly_FileReset(string path_filename)
        {
            // The OR adds only the ReadOnly bit. For example, Archive becomes Archive|ReadOnly,
            // and isreadonly_FileRelease turns it back into Archive.
            File.SetAttributes(path_filename, File.GetAttributes(path_filename) | FileAttributes.ReadOnly);

        }

        #endregion

        #region >>> Open_NotRename_ListBox

        /// <summary>
        /// Each failure is shown as a block of lines: a separator, the source, the target, a
        /// message for the cause code and a closing separator.
        /// </summary>
        private void Open_NotRename_ListBox()
        {
            // The window is made taller so that the failure list, made visible on the next line,
            // has room.
            this.Height = 393d; // 2020-10-15 Open_NotRename_ListBox() 창 열어서 확인
            lbError_Report.Visibility = Visibility.Visible;
            // Old items are cleared so that the list only shows the current failures.
            lbError_Report.Items.Clear();
            for (int i = 0; i < _NotRename_Src_Path_Filename.Count; i++)
            {
                lbError_Report.Items.Add("---------------------------------------------------------------------------------------");
                lbError_Report.Items.Add("원본 : " + _NotRename_Src_Path_Filename[i]);
                lbError_Report.Items.Add("목적지 : " + _NotRename_Dest_Path_Filename[i]);

                // A code that is not listed here adds no message line, and its block then holds
                // only the paths.
                switch (_NotRename_Error_Cause[i])
                {
                    case 0:
                        lbError_Report.Items.Add("Error Msg >>> 원본 파일없음");
                        break;
                    case 1:
                        lbError_Report.Items.Add("Error Msg >>> 폴더 읽기 전용 때문에 실패");
                        break;
                    case 2:
                        lbError_Report.Items.Add("Error Msg >>> 파일 읽기 전용 때문에 실패");
                        break;
                    case 100:
                        lbError_Report.Items.Add("Error Msg >>> File Name Error");
                        break;
                    default:
                        break;
                }
                lbError_Report.Items.Add("---------------------------------------------------------------------------------------");
            }
        }

        #endregion

        #region wg_S1_Overlaped_Dest_PathFilename : Image

        /// <summary>
        /// Compares every pair of entries, so the work grows with the square of the count. A clash
        /// is two different entries with the same new name in the same Ori_Path folder. Returns
        /// true if at least one clash was found.
        /// </summary>
        private bool Check_Overlaped_Dest_PathFilename()
        {
            _Overlaped_Dest_PathFilename.Clear();

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List.Count;
            progressBar1.Value = 0;
            double double_1 = 0;

            UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(progressBar1.SetValue);

            txbStatus.Text = "파일의 경고 -1 중복 확인 중...";

            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
            {
                for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List.Count; j++)
                {
                    if (i != j)
                    {
                        if (FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension == FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Filename_Extension)
                        {
                            // Equal names in different folders do not clash, because each file is
                            // renamed in its own folder.
                            if (FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path != FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path) { continue; }

                            // A clashing pair is found twice, once from each side. For example,
                            // entries 0 and 1 in one folder that both target "a.jpg" add two
                            // paths, built from each entry's Dest_Path.
                            _Overlaped_Dest_PathFilename.Add(Path.Combine(FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path, FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension));
                        }

                        // The search stops once five paths are collected. This keeps the error
                        // list short and ends the pair scan early.
                        if (_Overlaped_Dest_PathFilename.Count >= 5) { return true; }
                    }
                }

                // The bar moves once per outer entry, not per compared pair.
                double_1++;
                this.Dispatcher.Invoke(updatePbDelegate,
                System.Windows.Threading.DispatcherPriority.Background,
                new object[] { ProgressBar.ValueProperty, double_1 });
            }
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List.Count;

            if (_Overlaped_Dest_PathFilename.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Before the final renames, any file whose current name equals another entry's target is
        /// moved to a temporary name in its own folder. This way the later File.Move for that entry
        /// does not find a file already in place.
        /// </summary>
        private void Rename_Overlaped_Ori_PathFilename()
        {
            string TxtInfo_Ext_S1_x5332x95561log_String = "";
            string extTemp = "";
            string tempFile = "";

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List.Count;
            progressBar1.Value = 0;
            double double_1 = 0;

            UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(progressBar1.SetValue);

            txbStatus.Text = "파일의 경고 -1 중복 확인 중...";

            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
            {
                for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List.Count; j++)
                {
                    // When i equals j, the entry already has its target name. It is left as it is,
                    // and the rename loop skips it.
                    if (FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension == FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Filename_Extension)
                    {
                        if (i != j)
                        {
                            // The temporary name joins both indexes. For example, i = 2 and j = 5
                            // with extension ".jpg" give "_2_5.jpg" in entry j's folder.
                            TxtInfo_Ext_S1_x5332x95561log_String = "_" + i.ToString() + "_" + j.ToString();
                            extTemp = Path.GetExtension(FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Filename_Extension);
                            tempFile = FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path + @"\" + TxtInfo_Ext_S1_x5332x95561log_String + extTemp;

                            // A file that is gone, or whose temporary name is taken, keeps its
                            // name; the rename loop then reports it.
                            try
                            {
                                // Only when this move succeeds are entry j's fields changed, so a
                                // failed move leaves the entry pointing at its real file.
                                File.Move(FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename, tempFile);
                            }
                            catch (Exception)
                            {
                                continue;
                            }

                            // Entry j now points at its temporary file. The rename loop moves it
                            // from there, and later passes of i no longer match its old name.
                            FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Pure_Filename = TxtInfo_Ext_S1_x5332x95561log_String;
                            FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Filename_Extension = TxtInfo_Ext_S1_x5332x95561log_String + extTemp;
                            FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename = tempFile;
                        }
                    }
                }

                // The bar moves once per outer entry.
                double_1++;
                this.Dispatcher.Invoke(updatePbDelegate,
                System.Windows.Threading.DispatcherPriority.Background,
                new object[] { ProgressBar.ValueProperty, double_1 });
            }
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List.Count;

        }

        /// <summary>
        /// The clash check runs before any file is moved aside, so a stopped run leaves every file
        /// with its original name.
        /// </summary>
        private void wg_S1_Overlaped_Dest_PathFilename()
        {
            if (Check_Overlaped_Dest_PathFilename())
            {
                Curr_State._Is_Stopped_AllRename = true;
                // The error list opens as a modal dialog, so the window closes only after the user
                // has dismissed that list.
                wndError_List wndError_List1 = new wndError_List(_Overlaped_Dest_PathFilename);
                wndError_List1.ShowDialog();

                // Closing here happens inside ContentRendered, before the caller's rename method
                // continues. The rename methods return on the flag, so no code assumes the window
                // is still open.
                this.DialogResult = false;
                this.Close();
            }
            else
            {
                Rename_Overlaped_Ori_PathFilename();
            }
        }

        #endregion

        #region wg_S2_Overlaped_Dest_FromExcel_PathFilename

        /// <summary>
        /// Same check as Check_Overlaped_Dest_PathFilename, run over the FromExcel list. It also
        /// stops at five paths, and a clash needs the same folder.
        /// </summary>
        private bool Check_Overlaped_Dest_FromExcel_PathFilename() // From Excel
        {
            _Overlaped_Dest_PathFilename.Clear();

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0;
            double double_1 = 0;

            UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(progressBar1.SetValue);

            txbStatus.Text = "파일의 경고 -1 중복 확인 중...";

            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; i++)
            {
                for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; j++)
                {
                    if (i != j)
                    {
                        if (FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension == FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Dest_Filename_Extension)
                        {
                            if (FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path != FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path) { continue; }

                            // A clashing pair adds a path from each side, built from entry i's
                            // Dest_Path.
                            _Overlaped_Dest_PathFilename.Add(Path.Combine(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Path, FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension));
                        }

                        // The five-path limit ends the pair scan early.
                        if (_Overlaped_Dest_PathFilename.Count >= 5) { return true; }
                    }
                }

                double_1++;
                this.Dispatcher.Invoke(updatePbDelegate,
                System.Windows.Threading.DispatcherPriority.Background,
                new object[] { ProgressBar.ValueProperty, double_1 });
            }
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;

            if (_Overlaped_Dest_PathFilename.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same move-aside step as Rename_Overlaped_Ori_PathFilename, over the FromExcel list. The
        /// temporary names follow the same "_i_j" pattern with the file's extension.
        /// </summary>
        private void Rename_Overlaped_Ori_FromExcel_PathFilename()
        {
            string TxtInfo_Ext_S1_x5332x95561log_String = "";
            string extTemp = "";
            string tempFile = "";

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0;
            double double_1 = 0;

            UpdateProgressBarDelegate updatePbDelegate = new UpdateProgressBarDelegate(progressBar1.SetValue);

            txbStatus.Text = "파일의 경고 -1 중복 확인 중...";

            for (int i = 0; i < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; i++)
            {
                for (int j = 0; j < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; j++)
                {
                    if (FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension == FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Filename_Extension)
                    {
                        if (i != j)
                        {
                            TxtInfo_Ext_S1_x5332x95561log_String = "_" + i.ToString() + "_" + j.ToString();
                            extTemp = Path.GetExtension(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Filename_Extension);
                            // The temporary file stays in entry j's folder. For example, i = 0 and
                            // j = 3 give "_0_3" followed by entry j's extension.
                            tempFile = FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path + @"\" + TxtInfo_Ext_S1_x5332x95561log_String + extTemp;

                            // A file that is gone, or whose temporary name is taken, keeps its
                            // name; the rename loop then reports it.
                            try
                            {
                                // If this move fails, entry j is left pointing at its real file.
                                File.Move(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path_Filename, tempFile);
                            }
                            catch (Exception)
                            {
                                continue;
                            }

                            // Entry j is updated to its temporary name, so the rename loop moves
                            // the file from there.
                            FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Pure_Filename = TxtInfo_Ext_S1_x5332x95561log_String;
                            FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Filename_Extension = TxtInfo_Ext_S1_x5332x95561log_String + extTemp;
                            FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path_Filename = tempFile;
                        }
                    }
                }

                double_1++;
                this.Dispatcher.Invoke(updatePbDelegate,
                System.Windows.Threading.DispatcherPriority.Background,
                new object[] { ProgressBar.ValueProperty, double_1 });
            }
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
        }

        /// <summary>
        /// Same flow as wg_S1_Overlaped_Dest_PathFilename for the FromExcel list. It is shared by
        /// the Excel and text routines.
        /// </summary>
        private void wg_S2_Overlaped_Dest_FromExcel_PathFilename()
        {
            if (Check_Overlaped_Dest_FromExcel_PathFilename())
            {
                // Set before the window closes, so that the calling rename routine returns at once
                // instead of moving files.
                Curr_State._Is_Stopped_AllRename = true;
                wndError_List wndError_List1 = new wndError_List(_Overlaped_Dest_PathFilename);
                wndError_List1.ShowDialog();

                // A false DialogResult tells the caller that the run was stopped by a clash and
                // not finished.
                this.DialogResult = false;
                this.Close();
            }
            else
            {
                Rename_Overlaped_Ori_FromExcel_PathFilename();
            }
        }

        #endregion
    }
}
