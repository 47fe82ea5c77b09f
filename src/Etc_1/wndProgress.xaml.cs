/*
 * Copies each file of a prepared list into the destination folder under its new name while a
 * progress bar advances, then reports the files that were not copied. When the window first
 * renders, the data source passed to the constructor picks one of three loops. All three run the
 * same steps per item on the UI thread: build the destination path, skip a missing source or a
 * read-only one when that setting is off, copy with overwrite, and mark the copy read-only again.
 * Each failure is appended to three public lists that stay index-aligned, so the error report and
 * the caller can read them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using PhotoDateTime_ToFilename.Data;

namespace PhotoDateTime_ToFilename.Etc_1
{
    public partial class wndProgress : Window
    {
        // Field
        FileInfo file_info;

        /// <summary>
        /// The three lists are filled together, one entry each per failed item, so index x in every
        /// list refers to the same file; Show_Error_Report pairs them by that index.
        /// </summary>
        public List<string> _NotRename_Src_Path_Filename; // 리네임 안된 src 이미지 경로
        public List<string> _NotRename_Dest_Path_Filename; // 리네임 안된 dest 이미지 경로
        /// <summary>
        /// Holds 0 for a missing source, 2 for a read-only source skipped by the setting and 101
        /// for any exception during the steps; the report also has text for 1.
        /// </summary>
        public List<int> _NotRename_Error_Cause; // 리네임 안된 오류와 관련된 유관변수
        /// <summary>
        /// Destination of the item being processed; it is a field so the catch block can still
        /// record it after a failed step.
        /// </summary>
        public string _One_Dest_PathFilename;
        public ProgressBarDataSource _ProgressBar_DataSource; // progressbar에서 사용할 데이터 소스
        bool _is_readonly; // Readonly file의 경우 readonly속성을 제거하기 위해, 상태 유무를 저장할 변수

        /// <summary>
        /// Matches the signature of DependencyObject.SetValue, so the progress bar's setter can be
        /// handed to Dispatcher.Invoke.
        /// </summary>
        private delegate void SetProgressValue(DependencyProperty dp, object value);


        // Constructor
        public wndProgress(ProgressBarDataSource progressbar_datasource)
        {
            _NotRename_Src_Path_Filename = new List<string>();
            _NotRename_Dest_Path_Filename = new List<string>();
            _NotRename_Error_Cause = new List<int>();
            _One_Dest_PathFilename = "";
            InitializeComponent();
            _ProgressBar_DataSource = progressbar_datasource;
        }


        // Method
        private void Window_ContentRendered(object e, EventArgs o)
        { // wndProgress.cs Open 시, 동작할 이벤트
            // ContentRendered fires after the window is first drawn, so the window is already
            // visible before the copy loop keeps the UI thread busy; a data source other than
            // these three starts no copy.
            if (_ProgressBar_DataSource == ProgressBarDataSource.FromCommon)
            {
                Rename_File();
            }
            else if (_ProgressBar_DataSource == ProgressBarDataSource.FromExcel)
            {
                Rename_File_FromExcel();
            }
            else if (_ProgressBar_DataSource == ProgressBarDataSource.FromTxt)
            {
                Rename_File_FromTxt();
            }
        }

        /// <summary>
        /// Processes _ALSADEX_FileInfo_List in order; that order also fixes the order of entries in
        /// the failure lists.
        /// </summary>
        public void Rename_File()
        {
            // Cleared first so that a second call on the same window reports only its own
            // failures.
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            progressBar1.Minimum = 0;
            // With an empty list, Minimum and Maximum are both 0, the loop does not run, and the
            // window goes straight to its finished state.
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List.Count;
            progressBar1.Value = 0;
            double progress_value = 0;
            SetProgressValue set_progress_value = new SetProgressValue(progressBar1.SetValue); // 호출할 함수 선언

            for (int x = 0; x < FileInfo_List._ALSADEX_FileInfo_List.Count; x++)
            {
                try
                {
                    // Built before any check so that every failure record below, the catch block
                    // included, carries this item's destination.
                    _One_Dest_PathFilename = 
                        Program_Setting.Dest_Saving_Path + @"\" + FileInfo_List._ALSADEX_FileInfo_List[x].Dest_Filename_Extension;

                    // 1. 원본 파일 존재 유무 확인
                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List[x].Ori_Path_Filename))
                    { // 원본 파일이 존재하지 않으면
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[x].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        // Cause 0: the source is gone, so nothing is copied and the item does not
                        // advance the bar.
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }


                    // 2. 파일 속성에 따른 대응
                    _is_readonly = Is_ReadOnly(FileInfo_List._ALSADEX_FileInfo_List[x].Ori_Path_Filename); // readonly true/false 상태가 됨.
                    if (_is_readonly && !Curr_State._Is_Rename_ReadonlyFile) // readonly가 true일 경우, 1) 파일변경 옵션 확인, 2) 해당 파일에 대한 조건문 진입
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[x].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);
                        continue;
                    }
                    // The source is left as it is. A read-only copy that an earlier run left at the
                    // destination is released first, so the copy below may overwrite it.
                    if (_is_readonly && File.Exists(_One_Dest_PathFilename))
                    { Remove_ReadOnly(_One_Dest_PathFilename); }
                    // Overwrite is on, so an existing destination file is replaced; if that file
                    // is read-only while the source is not, it is not released above, the copy
                    // throws and the item is recorded with cause 101.
                    File.Copy(FileInfo_List._ALSADEX_FileInfo_List[x].Ori_Path_Filename, _One_Dest_PathFilename, true);
                    if (_is_readonly) // copy시, readonly 속성을 false로 바꿔야 하므로, 해당 부분은 copy코드 다음줄에 위치
                    {
                        // The copy is made read-only like its source.
                        Set_ReadOnly(_One_Dest_PathFilename);
                        _is_readonly = false; // 초기화
                    }

                    // 3. progressbar
                    progress_value++;
                    // Only copied files advance the bar; with 5 items of which 2 fail, it stops at
                    // 3 until the line after the loop sets it to 5. Invoking synchronously at
                    // Background priority lets the dispatcher first run queued work of higher
                    // priority, such as rendering, so the bar repaints while the loop still holds
                    // the UI thread.
                    this.Dispatcher.Invoke(set_progress_value,
                        System.Windows.Threading.DispatcherPriority.Background,
                        RangeBase.ValueProperty, progress_value);
                }
                catch
                {
                    // Any exception from the existence check, an attribute change or the copy
                    // lands here with cause 101, and the loop moves on to the next item.
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List[x].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(101);
                }
            }
            // progress_value에 먼저 '최대값 설정'해주고, for문을 나선 뒤, 메세지를 출력해야 한다.
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List.Count;

            txbStatus.Text = "복사 완료, 원본파일은 존재하지 않습니다.";
            btClose.IsEnabled = true; // 복사작업을 실행할 때는 비활성화였다가, 작업이 완료되었으니 창 닫기가 가능하도록 활성화 시킵니다.

            // The report appears only if at least one item failed; otherwise the list stays hidden
            // and the window keeps its XAML height.
            if (_NotRename_Src_Path_Filename.Count >= 1)
            { Show_Error_Report(); }
            // With auto-close on, the window closes right after the report is filled, so the
            // caller, not the user, is left to read the failure lists.
            if (Curr_State._Is_AutoClose_ProgressbarWindow)
            { btClose_Click(new object(), new RoutedEventArgs()); }
        }

        /// <summary>
        /// Same steps as Rename_File, but over _ALSADEX_FileInfo_List_FromExcel.
        /// </summary>
        public void Rename_File_FromExcel()
        {
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0;
            double progress_value = 0;
            SetProgressValue set_progress_value = new SetProgressValue(progressBar1.SetValue);

            for (int x = 0; x < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; x++)
            {
                try
                {
                    _One_Dest_PathFilename =
                        Program_Setting.Dest_Saving_Path + @"\" + FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Dest_Filename_Extension;


                    // 1. 원본 파일 존재 유무 확인
                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename))
                    { // 원본 파일이 존재하지 않으면
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }
                    

                    // 2. 파일 속성에 따른 대응
                    _is_readonly = Is_ReadOnly(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename);
                    if (_is_readonly && !Curr_State._Is_Rename_ReadonlyFile)
                    {  
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);
                        continue;
                    }
                    if (_is_readonly && File.Exists(_One_Dest_PathFilename))
                    { Remove_ReadOnly(_One_Dest_PathFilename); }
                    File.Copy(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename, _One_Dest_PathFilename, true);
                    if (_is_readonly)
                    {
                        Set_ReadOnly(_One_Dest_PathFilename);
                        _is_readonly = false; // 초기화
                    }

                    // 3. progressbar
                    progress_value++;
                    this.Dispatcher.Invoke(set_progress_value,
                        DispatcherPriority.Background,
                        RangeBase.ValueProperty, progress_value);
                }
                catch
                {
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(101);
                }
            }
            // progress_value에 먼저 '최대값 설정'해주고, for문을 나선 뒤, 메세지를 출력해야 한다.
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;

            txbStatus.Text = "복사 완료, 원본파일은 존재하지 않습니다.";
            btClose.IsEnabled = true; // 복사작업을 실행할 때는 비활성화였다가, 작업이 완료되었으니 창 닫기가 가능하도록 활성화 시킵니다.

            if (_NotRename_Src_Path_Filename.Count >= 1)
            { Show_Error_Report(); }
            if (Curr_State._Is_AutoClose_ProgressbarWindow)
            { btClose_Click(new object(), new RoutedEventArgs()); }
        }

        /// <summary>
        /// Reads the same _ALSADEX_FileInfo_List_FromExcel list as Rename_File_FromExcel and
        /// differs from it only by the same-path check below.
        /// </summary>
        public void Rename_File_FromTxt() // txt
        {
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            progressBar1.Minimum = 0;
            progressBar1.Maximum = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0;
            double progress_value = 0;
            SetProgressValue set_progress_value = new SetProgressValue(progressBar1.SetValue);

            for (int x = 0; x < FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; x++)
            {
                try
                {
                    _One_Dest_PathFilename =
                        Program_Setting.Dest_Saving_Path + @"\" + FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Dest_Filename_Extension;

                    // An exact, case-sensitive string match, so two paths that name one file with
                    // different case or separators do not match and go on to the copy. A matched
                    // item is neither counted on the bar nor recorded as a failure.
                    if(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename ==
                        _One_Dest_PathFilename) // the src and dest filename pathFilename are same, So skipped.
                    {continue;}

                    // 1. 원본 파일 존재 유무 확인
                    if (!File.Exists(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename))
                    { // 원본 파일이 존재하지 않으면
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }


                    // 2. 파일 속성에 따른 대응
                    _is_readonly = Is_ReadOnly(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename);
                    if (_is_readonly && !Curr_State._Is_Rename_ReadonlyFile)
                    {
                        _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);
                        continue;
                    }
                    if (_is_readonly && File.Exists(_One_Dest_PathFilename))
                    { Remove_ReadOnly(_One_Dest_PathFilename); }
                    File.Copy(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename, _One_Dest_PathFilename, true);
                    if (_is_readonly)
                    {
                        Set_ReadOnly(_One_Dest_PathFilename);
                        _is_readonly = false; // 초기화
                    }

                    // 3. progressbar
                    progress_value++;
                    this.Dispatcher.Invoke(set_progress_value,
                        DispatcherPriority.Background,
                        RangeBase.ValueProperty, progress_value);
                }
                catch
                {
                    _NotRename_Src_Path_Filename.Add(FileInfo_List._ALSADEX_FileInfo_List_FromExcel[x].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(101);
                }
            }
            // progress_value에 먼저 '최대값 설정'해주고, for문을 나선 뒤, 메세지를 출력해야 한다.
            progressBar1.Value = FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;

            txbStatus.Text = "복사 완료, 원본파일은 존재하지 않습니다.";
            btClose.IsEnabled = true; // 복사작업을 실행할 때는 비활성화였다가, 작업이 완료되었으니 창 닫기가 가능하도록 활성화 시킵니다.

            if (_NotRename_Src_Path_Filename.Count >= 1)
            { Show_Error_Report(); }
            if (Curr_State._Is_AutoClose_ProgressbarWindow)
            { btClose_Click(new object(), new RoutedEventArgs()); }
        }

        
        /// <summary>
        /// Setting DialogResult is only allowed on a window opened with ShowDialog; the copy loops
        /// call this directly for auto-close, and key presses reach it only after the close button
        /// is enabled.
        /// </summary>
        private void btClose_Click(object e, RoutedEventArgs o)
        { // 버튼클릭
            this.DialogResult = true; // Show 한 대화상자에 대해서 버튼이 클릭 되었는지 여부를 판단
            if (this != null)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Enter, Space and Escape all close the window; like the close button, only once the copy
        /// has finished.
        /// </summary>
        private void Window_KeyUp(object e, KeyEventArgs o)
        {
            if (!btClose.IsEnabled) { return; }
            if (o.Key == Key.Return)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
            if (o.Key == Key.Space)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
            if (o.Key == Key.Escape)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
        }


        // 파일 속성 분기를 위한 메서드
        private bool Is_ReadOnly(string path_filename)
        {
            // A new FileInfo is made on each call, so IsReadOnly reflects the file's attributes at
            // the time of the call.
            file_info = new FileInfo(path_filename);
            return file_info.IsReadOnly; // readonly true/false 상태가 됨.
        }
        private void Remove_ReadOnly(string path_filename)
        {
            // Normal replaces every attribute, which clears read-only so that File.Copy may
            // overwrite the file.
            File.SetAttributes(path_filename, FileAttributes.Normal);
        }
        private void Set_ReadOnly(string path_filename)
        {
            // Sets the attributes to exactly ReadOnly, replacing any others the copy carried, such
            // as archive or hidden.
            File.SetAttributes(path_filename, FileAttributes.ReadOnly);
        }

        private void Show_Error_Report()
        {
            // Enlarges the window to make room for the report list, which stays hidden until at
            // least one item fails.
            this.Height = 393;
            lbError_Report.Visibility = Visibility.Visible;
            // Cleared so that a repeated run does not append to an earlier report.
            lbError_Report.Items.Clear();
            // Each failed item becomes a block of five rows: separator, source path, destination
            // path, cause text and closing line. A cause code with no matching case adds no cause
            // row.
            for (int x = 0; x < _NotRename_Src_Path_Filename.Count; x++)
            {
                lbError_Report.Items.Add("----- 다음 파일 -----------------");
                lbError_Report.Items.Add($"원본 경로: {_NotRename_Src_Path_Filename[x]}");
                lbError_Report.Items.Add($"사본 경로: {_NotRename_Dest_Path_Filename[x]}");
                switch (_NotRename_Error_Cause[x])
                {
                    case 0:
                        lbError_Report.Items.Add(string.Format($"원인: 원본 파일이 경로상에 존재하지 않습니다.\n(사진의 원본경로 변경, 기존 폴더 내에서 사진파일명 개별 변경에 의해 위와 같은 현상이 발생할 수 있습니다.)"));
                        break;
                    case 1:
                        lbError_Report.Items.Add(string.Format($"원인: 사본 파일의 경로가 유효하지 않습니다.\n(사진의 추출 및 저장 경로가 의도했던 바와 일치하는지 확인해보세요.)"));
                        break;
                    case 2:
                        lbError_Report.Items.Add(string.Format($"원인: 읽기 전용 파일이라 설정에 따라 복사하지 않았습니다."));
                        break;
                    case 101:
                        lbError_Report.Items.Add(string.Format($"원인: 알수 없는 오류"));
                        break;
                }
                lbError_Report.Items.Add(string.Format($"--------------------------------"));
            }
        }
    }
}
