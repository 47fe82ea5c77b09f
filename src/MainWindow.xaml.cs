namespace PhotoDateTime_ToFilename
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Ribbon;
    using PhotoDateTime_ToFilename.Data;
    using PhotoDateTime_ToFilename.Precess_File;
    using PhotoDateTime_ToFilename.Etc_1.Undo_Redo;
    using PhotoDateTime_ToFilename.Etc_1;
    using System.IO;
    using System.Diagnostics;
    using PhotoDateTime_ToFilename.Etc_1.Exif_Lib;


    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        // 윈도우 로드 상태...
        private enum LoadState
        {
            NotLoaded,
            Loaded
        }


        // 윈도우 로드 상태를 위한 필드...
        LoadState _Load_State;



        int _SelectedItemsIndex;
        int _IDown_FileCoun;

        public bool _Is_Modified_Hotkey;

        bool _Is_Load;

        int _N_Selected_Items_Count; // For Drag&Drop...


        // 정렬 상태 정보를 위한 필드...
        Data.SortKind __When_Ctrl_FullName_Clicked;

        Data.SortKind __When_Ctrl_ModifyName_Clicked = Data.SortKind.Asc_ByModifyName;

        Data.SortKind __When_Ctrl_Path_Clicked = Data.SortKind.Asc_ByPath;

        Data.SortKind __When_Ctrl_Taken_Time_Clicked = Data.SortKind.Asc_TakenTime;

        // 인스턴스 화 구문들...
        public Process_FileInfo __Function_FileInfo = new Process_FileInfo();



        // Xaml에서 Open File 버튼을 누를 수 있게 해준 구문...
        Microsoft.Win32.OpenFileDialog __Opendialog = new Microsoft.Win32.OpenFileDialog();

        // Xaml에서 Open Folder 버튼을 누를 수 있게 해준 구문...
        System.Windows.Forms.FolderBrowserDialog __FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();

        // 파일 저장 경로 버튼을 누를 수 있게 해준 구문...
        System.Windows.Forms.FolderBrowserDialog __FolderBrowserDialog_Viewer = new System.Windows.Forms.FolderBrowserDialog();


        #region ◆ Initiation ◆
        /// <summary>
        /// Xaml의 Mainwindow 클래스를 초기화하는 함수...
        /// </summary>
        public MainWindow()
        {
            InitializeComponent(); // < - Microsoft Code
        }
        #endregion





        #region ★★★ EventHandler ★★★



        #region ★ 시작할 때 구동하는 EventHandler ★

        /// <summary>
        /// 메인 윈도우의 Loaded Event Handler...
        /// Xaml의 초기화 단계에서 여기 있는 구문만 독립적으로
        /// 초기화하기 위한 함수...
        /// </summary>
        /// <param name="sender">발신자 : 이벤트를 호출하는 객체...</param>
        /// <param name="e">Event Arguments = 이벤트를 동작시키기 위하여 전달하는 데이터...</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // 데이터 파일리스트에 데이터 아이템 바인딩...
            Data_Item_Binding();


            // 파일 열기 다이얼로그의 필터와 기본 파일 이름을 설정...
            __Opendialog.Filter = "JPG|*.jpg|PNG|*.png|GIF|*.gif|Photoshop File|*.psd|All Files|*.*";
            __Opendialog.FileName = "이미지 파일";
            // 다중 선택 옵션을 기본적으로 활성화...
            __Opendialog.Multiselect = true; 


            // 그냥 프로그램 처음 시작할 때 보이는 컨트롤, 컨트롤 속성을 셋팅함...
            Init_Controls_ProgramStarted_Default_UI();

            

            // 비우고 Undo, Redo Stack에 할당된 Task의 첫번째 작업 상태를 세팅함...
            UndoRedo_Manager.Create_ArrayObject();
            // The first undo entry is recorded after the stack is created and before any file is
            // added, so undo can return to an empty list.
            UndoRedo_Manager.Set_1stWork();

            // The state is set to Loaded before saved settings are applied to the controls.
            // Otherwise the checkbox handlers would return early and the save-path controls would
            // keep their default visibility.
            _Load_State = LoadState.Loaded;

            // The checkbox Checked and Unchecked events fire only when IsChecked actually changes,
            // so the unchecked state is applied by calling its handler.
            Init_Controls_RegistryValuse_To_UI();
            Init_Controls_Listviews();
        }


        /// <summary>
        /// 프로그램 외관이 렌더링 되고 반응할 떄 호출되는 함수...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded_ContentRendered(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 윈도우가 닫힐 때 호출되는 함수...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion








        #region ★ File을 Drag&Drop시 구동하는 EventHandler ★

        /// <summary>
        /// Drag & Drop 기능에서 Receiver 역할을 하게 되는 구문으로 Ready 상태로 설정,
        /// 파일 끌어당김 효과 표출...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listview_DragEnter(object sender, System.Windows.DragEventArgs e)
        {
            // Only file drops are accepted. Without the Copy effect and Handled, Windows shows the
            // "no drop" cursor and Drop is not raised.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effects = System.Windows.DragDropEffects.Copy;
                e.Handled = true;
            }
        }


        /// <summary>
        /// Drag & Drop으로 들어온 데이터(파일OR폴더)의 경로를 데이터 리스트에 할당하는 함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listview_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                string[] Str_ArrayValue
                    = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);

                // A dropped file is added once for each drop, so dropping the same file twice
                // lists it twice.
                Add_NewFileInfo_ToList(Str_ArrayValue);


                Enable_Controls_Off();
                this.lvName.Items.Refresh();
                // The state is saved after the list has changed and been refreshed, so undo steps
                // back to the list as it was before these files were added.
                UndoRedo_Manager.Save_CurrWork(); // 현재의 UOP 작업 상태를 스텍에 저장...
                UndoRedo_Manager.Regulate_Enable_OfControl(this); // 컨트롤들의 enable 옵션 조절 및 처리...


                Output_FileCount();
            }
        }
        #endregion







        #region ★ Open File or Folder EventHandler ★

        /// <summary>
        /// 윈도우의 Open 다이얼로그를 호출하여 파일 경로를 
        /// 파일리스트히스토리에 할당하는 이벤트 핸들러 정의 함수...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAddFile_Click(object sender, RoutedEventArgs e)
        {
            // False는 Cancel
            // True는 Open
            if (__Opendialog.ShowDialog() == false)
            {
                return;
            }

            // Non-JPEG files picked through the wider filter are dropped silently by
            // Add_NewFileInfo_ToList.
            Add_NewFileInfo_ToList(__Opendialog.FileNames);

            // Default_File_Path의 값을 이미지가 있는 경로로 설정함...
            Program_Setting.Src_File_Path = System.IO.Path.GetDirectoryName(__Opendialog.FileNames[0]);


            Enable_Controls_Off();
            this.lvName.Items.Refresh();
            UndoRedo_Manager.Save_CurrWork(); // 현재의 UOP 작업 상태를 스텍에 저장...
            UndoRedo_Manager.Regulate_Enable_OfControl(this); // 컨트롤들의 enable 옵션 조절 및 처리...



            Output_FileCount();
        }

        /// <summary>
        /// 파일 경로를 파일리스트히스토리에 할당하는 이벤트 핸들러 정의 함수...
        ///  - 폴더 선택 대화상자 표시
        ///  - 선택된 폴더 경로의 모든 파일 가져오기
        ///  - 파일 경로 배열 생성
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAddFolder_Click(object sender, RoutedEventArgs e)
        {
            if (__FolderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string[] __Str_ArrayValue;

                // Only files directly in the chosen folder are passed, not files in its
                // subfolders.
                __Str_ArrayValue = System.IO.Directory.GetFiles(__FolderBrowserDialog1.SelectedPath);

                Add_NewFileInfo_ToList(__Str_ArrayValue);

                // Default_File_Path의 값을 이미지가 있는 경로로 설정함...
                Program_Setting.Src_Folder_Path = __FolderBrowserDialog1.SelectedPath;

                Enable_Controls_Off();
                this.lvName.Items.Refresh();
                UndoRedo_Manager.Save_CurrWork(); // 현재의 UOP 작업 상태를 스텍에 저장...
                UndoRedo_Manager.Regulate_Enable_OfControl(this); // 컨트롤들의 enable 옵션 조절 및 처리...


                Output_FileCount();
            }
        }
        #endregion






        #region ★ Event Handler For Undo, Redo ★

        /// <summary>
        /// 파일 Undo 버튼의 이벤트 핸들러 정의 함수...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btUndo_Click(object sender, RoutedEventArgs e)
        {
            // Undo and redo restore the list through the ListView passed in; the button states are
            // updated afterwards.
            UndoRedo_Manager.Undo(lvName); // 현재의 UOP 작업 상태를 Undo

            UndoRedo_Manager.Regulate_Enable_OfControl(this); // 컨트롤들의 enable 옵션 조절 및 처리...
            Output_FileCount();
        }


        /// <summary>
        /// 파일 Redo 버튼의 이벤트 핸들러 정의 함수
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRedo_Click(object sender, RoutedEventArgs e)
        {
            UndoRedo_Manager.Redo(lvName); // 현재의 UOP 작업 상태를 Redo

            UndoRedo_Manager.Regulate_Enable_OfControl(this); // 컨트롤들의 enable 옵션 조절 및 처리...
            Output_FileCount();
        }
        #endregion






        #region ★ Event Handler For Both ListView ★

        /// <summary>
        /// 선택한 파일들을 삭제하는 버튼 이벤트 핸들러...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDeleteOne_Click(object sender, RoutedEventArgs e)
        {
            if (lvName.Items.Count > 0)
            {
                if (lvName.SelectedItems.Count > 0)
                {

                    // N개 삭제...
                    _N_Selected_Items_Count = lvName.SelectedItems.Count;

                    // The loop runs once per selected item, and each pass removes the row at the
                    // current SelectedIndex. The count is captured first because SelectedItems
                    // shrinks as rows are removed.
                    for (int i = 0; i < _N_Selected_Items_Count; i++)
                    {
                        // SelectedIndex is read again on every pass because the refresh below
                        // changes which rows are selected.
                        _SelectedItemsIndex = lvName.SelectedIndex;

                        // A negative index means nothing is selected any more. The loop then
                        // ends, and the rows removed so far are saved and counted below.
                        if (_SelectedItemsIndex < 0)
                        {
                            break;
                        }

                        // _Ori_ALSADEX_FileInfo_List and _ALSADEX_FileInfo_List are parallel lists. Both
                        // must lose the same index, or every later index-based copy pairs the
                        // wrong files.
                        FileInfo_List._Ori_ALSADEX_FileInfo_List.RemoveAt(_SelectedItemsIndex);

                        // 데이터 파일 리스트 지우고...
                        FileInfo_List._ALSADEX_FileInfo_List.RemoveAt(_SelectedItemsIndex);

                        // 리스트뷰 갱신...
                        Refresh_Listview_Data();

                        // n개를 지웠고 마지막 다중 배열의 인덱스면 지운 곳의 인덱스값을 따라감...
                        if (i == _N_Selected_Items_Count - 1)
                        {
                            // index의 마지막이면...
                            if (_SelectedItemsIndex >= lvName.Items.Count)
                            {
                                lvName.SelectedIndex = lvName.Items.Count - 1;
                            }
                            else
                            {
                                lvName.SelectedIndex = _SelectedItemsIndex;
                            }
                        }
                    }


                    // 작업 상태를 갱신...
                    UndoRedo_Manager.Save_CurrWork();

                    // 컨트롤들의 enable 옵션 조절 및 처리...
                    UndoRedo_Manager.Regulate_Enable_OfControl(this);

                    Output_FileCount();
                }
            }
        }


        /// <summary>
        /// 전체 파일 삭제하는 버튼 이벤트 핸들러...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDeleteAll_Click(object sender, RoutedEventArgs e)
        {
            // 데이터 파일 리스트 전체 지우고...
            FileInfo_List._Ori_ALSADEX_FileInfo_List.Clear();

            // 데이터 파일 리스트 전체 지우고...
            FileInfo_List._ALSADEX_FileInfo_List.Clear();

            // 리스트뷰 갱신...
            Refresh_Listview_Data();

            // 컨트롤들의 enable 옵션 조절 및 처리...
            Init_Controls_ProgramStarted_Default_UI();

            // UndoRedo_Manager의 Reset_List를 초기화...
            UndoRedo_Manager.Reset();

            // 컨트롤들의 enable 옵션 조절 및 처리...
            UndoRedo_Manager.Regulate_Enable_OfControl(this);

            Output_FileCount();
        }
        #endregion





        #region ★ 상방 컨트롤 탭 버튼의 Windows Explorer Open... ★

        /// <summary>
        /// 저장 폴더를 여는 프로세스 함수를 호출함...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOpen_SavingFolder_Click(object sender, RoutedEventArgs e)
        {
            // This opens Explorer on the save folder; an empty setting leaves only the backslash.
            Process.Start(Program_Setting.Dest_Saving_Path
                          + @"\");
        }
        #endregion





        #region ★★ Exit Or Close Window ★★

        /// <summary>
        /// 리본 메뉴의 Exit 버튼...
        /// 프로그램 종료...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Application.Current.Shutdown();
        }
        #endregion






        #region ★ Documentations ★
        /// <summary>
        /// Microsoft's the Window Helper...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btHowTo_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://learn.microsoft.com/ko-kr/dotnet/desktop/wpf/get-started/basic-pane-application?"
                               + "WT.mc_id=DSM-PE-dsiegele"
                               + "&view:msallcopy=true"
                               + "&viewmsallcopy=true#step-2---design-the-main-page"
                          );
        }


        /// <summary>
        /// 홈페이지 안내 윈도우를 표출함...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btHomepage_Click(object sender, RoutedEventArgs e)
        {
            wnddralaTra_Site Homepage = new wnddralaTra_Site();
            Homepage.ShowDialog();
        }


        /// <summary>
        /// 현재의 프로그램 버전, 제작 일자, 연락처 및 Advice Information을 표출하는 윈도우를 표출함...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btProgramInfo_Click(object sender, RoutedEventArgs e)
        {
            wndProgram_Info ProInfo = new wndProgram_Info();
            ProInfo.ShowDialog();
        }
        #endregion







        #region Option Page...
        /// <summary>
        /// 윈도우 2번째 페이지의 파일 저장 경로의 폴더 찾기 버튼 이벤트를 정의...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDetermine_SavingFolder_Click(object sender, RoutedEventArgs e)
        {
            // The dialog starts at the current save folder so the user can move from there.
            __FolderBrowserDialog_Viewer.SelectedPath = Program_Setting.Dest_Saving_Path;

            if (__FolderBrowserDialog_Viewer.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Program_Setting.Dest_Saving_Path = __FolderBrowserDialog_Viewer.SelectedPath;

                txtSavingPath.Text = Program_Setting.Dest_Saving_Path;
            }
        }


        /// <summary>
        /// 파일 시간을 파일 이름으로 바꾸는 설정 윈도우를 표출하는 버튼 이벤트 핸들러...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSet_option_Click(object sender, RoutedEventArgs e)
        {
            wndFileTime_ToFilename SetOption = new wndFileTime_ToFilename(this);

            // ShowDialog on a WPF window returns a value after it closes, so .Value does not throw
            // here. Only an accepted dialog refreshes the list and records an undo step.
            if (SetOption.ShowDialog().Value)
            {
                Refresh_Listview_Data();

                // 작업 상태를 갱신...
                UndoRedo_Manager.Save_CurrWork();

                // 컨트롤들의 enable 옵션 조절 및 처리...
                UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }


        /// <summary>
        /// 설정한 파일 이름으로 파일을 저장하거나 원본 파일명을 바꾸는 실행 버튼 이벤트 핸들러...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BtExecuteModify2_Click(object sender, RoutedEventArgs e)
        {
            // Copy mode saves into Dest_Saving_Path and leaves the source list as it is. Rename
            // mode changes the source files, and the list is then rewritten to match them.
            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                wndProgress Progress = new wndProgress(ProgressBarDataSource.FromCommon);
                Progress.ShowDialog();

                // 작업 후 저장 폴더를 염...
                if (Program_Setting.Is_Open_SavinfFolder)
                {
                    // The trailing backslash makes Process.Start open the folder itself in
                    // Explorer.
                    Process.Start(Program_Setting.Dest_Saving_Path
                                  + @"\");
                }

                // 작업 후 파일 리스트를 비움...
                if (Curr_State._Is_Clear_MainFileList_AfterRename)
                {
                    // The clear handler is called directly with placeholder arguments. It clears
                    // both lists and resets undo history, so the copied batch cannot be undone.
                    // The return skips the rest of this method.
                    btDeleteAll_Click(new object(), new RoutedEventArgs());
                    return;
                }
            }
            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {
                wndProgress_RenameSrc Progress_RenameSrc = new wndProgress_RenameSrc(ProgressBarDataSource.FromCommon);
                Progress_RenameSrc.ShowDialog();

                // A name clash stopped the run before any file moved, so the list keeps its names.
                if (Curr_State._Is_Stopped_AllRename)
                {
                    Curr_State._Is_Stopped_AllRename = false;
                    return;
                }

                // This must run after the progress dialog has finished renaming. Otherwise the
                // list would point at names that do not exist yet.
                CaretProcess();

                Enable_Controls_Off();
                this.lvName.Items.Refresh();
                UndoRedo_Manager.Save_CurrWork(); // 현재의 UOP 작업 상태를 스텍에 저장...
                UndoRedo_Manager.Regulate_Enable_OfControl(this); // 컨트롤들의 enable 옵션 조절 및 처리...
            }
        }


        /// <summary>
        /// 작업 후 저장 폴더를 열지 결정하는 체크박스의 
        /// checked 이벤트 핸들러 정의 함수...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSavingFolder_Open_Checked(object sender, RoutedEventArgs e)
        {
            // The same expression serves both Checked and Unchecked, since IsChecked already holds
            // the new state.
            Program_Setting.Is_Open_SavinfFolder = (bool)chkSavingFolder_Open.IsChecked;
        }


        /// <summary>
        /// 작업 후 저장 폴더를 열지 결정하는 체크박스의 
        /// uncheck 이벤트 핸들러 정의 함수...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSavingFolder_Open_Unchecked(object sender, RoutedEventArgs e)
        {
            Program_Setting.Is_Open_SavinfFolder = (bool)chkSavingFolder_Open.IsChecked;
        }


        /// <summary>
        /// 원본 파일명을 설정한 파일 이름으로 바로 바꿀지
        /// 결정하는 체크 박스 버튼이 체크 됐을 때
        /// 발동하는 Visibility 관련 체크박스 이벤트 핸들러 정의...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRenameSrcFile_Directly_Checked(object sender, RoutedEventArgs e)
        {
            // 윈도우 로드 전에는 무시...
            if (_Load_State == LoadState.NotLoaded)
            {
                return;
            }


            // Visibility Activation funcs...
            tbSavingPath.Visibility = Visibility.Visible;
            txtSavingPath.Visibility = Visibility.Visible;
            btDetermine_SavingFolder.Visibility = Visibility.Visible;
            tbMessage1.Visibility = Visibility.Visible;
            btOpen_SavingFolder.IsEnabled = true;
            chkSavingFolder_Open.Visibility = Visibility.Visible;


            Curr_State._Is_Rename_SrcFile = IsRenameSrcFile.No;
        }


        /// <summary>
        /// 원본 파일명을 설정한 파일 이름으로 바로 바꿀지 
        /// 결정하는 체크 박스 버튼이 체크 해제 됐을 때
        /// 발동하는 Visibility 관련 체크박스 이벤트 핸들러 정의...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkRenameSrcFile_Directly_Unchecked(object sender, RoutedEventArgs e)
        {
            // 윈도우 로드 전에는 무시...
            if (_Load_State == LoadState.NotLoaded)
            {
                return;
            }


            // Visibility Deactivation funcs...
            tbSavingPath.Visibility = Visibility.Collapsed;
            txtSavingPath.Visibility = Visibility.Collapsed;
            btDetermine_SavingFolder.Visibility = Visibility.Collapsed;
            tbMessage1.Visibility = Visibility.Collapsed;
            btOpen_SavingFolder.IsEnabled = false;
            chkSavingFolder_Open.Visibility = Visibility.Collapsed;


            Curr_State._Is_Rename_SrcFile = IsRenameSrcFile.Yes;
        }


        /// <summary>
        /// 옵션2 페이지, 파일 옵션 시간 변경 구분 버튼 클릭...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbModify_AllFile_Checked(object sender, RoutedEventArgs e)
        {
            Curr_State._Modify_Mode = ModifyMode.Modify_AllFile;
        }


        /// <summary>
        /// 옵션 2 페이지, 부분 수정 구분 버튼 클릭...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbModify_RegionFile_Checked(object sender, RoutedEventArgs e)
        {
            Curr_State._Modify_Mode = ModifyMode.Modify_RegionFile;
        }
        #endregion
        #endregion




        #region 리스트 뷰 정렬
        /// <summary>
        /// 리스트 뷰 정렬 EventHandler...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Sorting_lvName_Handler(object sender, RoutedEventArgs e)
        {

            // OriginalSource can be a child of the header, so the cast can give null. Padding is
            // the empty filler header to the right of the last column; it has no column.
            var header = e.OriginalSource as GridViewColumnHeader;

            if (header != null) // not null이면...
            {
                if (header.Role != GridViewColumnHeaderRole.Padding) // 열의 Padding 속성이 아니면...
                {
                    // 열의 헤더 속성이 FullName이면...
                    if ((string)header.Column.Header == "FullName")
                    {
                        // Each click flips between ascending and descending. A field holding any
                        // other value is left unchanged and sorted as is.
                        if (__When_Ctrl_FullName_Clicked == Data.SortKind.Asc_ByName)
                        {
                            __When_Ctrl_FullName_Clicked = Data.SortKind.Dsc_ByName;
                        }
                        else if (__When_Ctrl_FullName_Clicked == Data.SortKind.Dsc_ByName)
                        {
                            __When_Ctrl_FullName_Clicked = Data.SortKind.Asc_ByName;
                        }
                    }

                    // 열의 헤더 속성이 ModifyName이면...
                    if ((string)header.Column.Header == "ModifyName")
                    {
                        if (__When_Ctrl_ModifyName_Clicked == Data.SortKind.Asc_ByModifyName)
                        {
                            __When_Ctrl_ModifyName_Clicked = Data.SortKind.Dsc_ByModifyName;
                        }
                        else if (__When_Ctrl_ModifyName_Clicked == Data.SortKind.Dsc_ByModifyName)
                        {
                            __When_Ctrl_ModifyName_Clicked = Data.SortKind.Asc_ByModifyName;
                        }
                    }

                    // 열의 헤더 속성이 Path면...
                    if ((string)header.Column.Header == "Path")
                    {
                        if (__When_Ctrl_Path_Clicked == Data.SortKind.Asc_ByPath)
                        {
                            __When_Ctrl_Path_Clicked = Data.SortKind.Dsc_ByPath;
                        }
                        else if (__When_Ctrl_Path_Clicked == Data.SortKind.Dsc_ByPath)
                        {
                            __When_Ctrl_Path_Clicked = Data.SortKind.Asc_ByPath;
                        }
                    }


                    // 열의 헤더 속성이 TakenTime이면...
                    if ((string)header.Column.Header == "TakenTime")
                    {
                        if (__When_Ctrl_Taken_Time_Clicked == Data.SortKind.Asc_TakenTime)
                        {
                            __When_Ctrl_Taken_Time_Clicked = Data.SortKind.Dsc_TakenTime;
                        }
                        else if (__When_Ctrl_Taken_Time_Clicked == Data.SortKind.Dsc_TakenTime)
                        {
                            __When_Ctrl_Taken_Time_Clicked = Data.SortKind.Asc_TakenTime;
                        }
                    }


                    if ((string)header.Column.Header == "FullName")
                    {
                        // The sort reorders the data list in place, so the ListView only needs a
                        // refresh afterwards.
                        __Function_FileInfo.Sort_List_WithHumNum(__When_Ctrl_FullName_Clicked);
                    }

                    if ((string)header.Column.Header == "ModifyName")
                    {
                        __Function_FileInfo.Sort_List_WithHumNum(__When_Ctrl_ModifyName_Clicked);
                    }

                    if ((string)header.Column.Header == "Path")
                    {
                        __Function_FileInfo.Sort_List_WithHumNum(__When_Ctrl_Path_Clicked);
                    }


                    if ((string)header.Column.Header == "TakenTime")
                    {
                        __Function_FileInfo.Sort_List_WithHumNum(__When_Ctrl_Taken_Time_Clicked);
                    }

                    

                    // 리스트뷰 갱신...
                    Refresh_Listview_Data();

                    // 작업 상태를 갱신...
                    UndoRedo_Manager.Save_CurrWork();

                    // 컨트롤들의 enable 옵션 조절 및 처리...
                    UndoRedo_Manager.Regulate_Enable_OfControl(this);
                }
            }


        }
        #endregion










        #region ★ Side Functions ★
        #region ★★ Bind File_Information methods ★★

        /// <summary>
        /// Xaml의 컨트롤인 리스트뷰와 데이터를 바인딩 하는 구문...
        /// </summary>
        private void Data_Item_Binding()
        {
            // Binding to the list object means changes to it become visible only after
            // Items.Refresh, not automatically.
            this.lvName.ItemsSource = FileInfo_List._ALSADEX_FileInfo_List;
        }



        public void Refresh_Listview_Data()
        {
            lvName.Items.Refresh();
        }



        /// <summary>
        /// Local Path로 배열된 파일의 path filename를 사용하여 각종 파일의 정보를 얻어오며
        /// 얻어온 파일 정보를 파일 리스트 히스토리에 할당 함..
        /// </summary>
        /// <param name="ori_path_filenames">배열에 있는 전체 파일 혹은 일부 파일의 path filename...</param>
        public void Add_NewFileInfo_ToList(string[] ori_path_filenames) // Local Path
        {
            string __Ori_Pure_Filename = "";
            string __Ori_Filename_Extension = "";
            string __Ori_Path = "";
            string __Ori_Path_Filename = "";
            // These starting values are always overwritten before use; each accepted file sets
            // every field again.
            DateTime __Ori_Taken_Time = DateTime.Now;
            DateTime __Ori_ReadWriter_Time = DateTime.Now;
            long _Ori_FileSize_Num = 0;
            string _Ori_FileSize_Unit = "";

            string __Dest_Pure_Filename = "";
            string __Dest_Filename_Extension = "";
            string __Dest_Path = "";
            string __Dest_Path_Filename = "";
            DateTime __Dest_Taken_Time = DateTime.Now;
            DateTime __Dest_LastWriteTime_Time = DateTime.Now;

            bool __Is_File = false;

            for (int i = 0; i < ori_path_filenames.Length; i++)
            {
                // Dropped paths can be files or folders; dialog paths are always files.
                __Is_File = File_Or_Dirctory(ori_path_filenames[i]);

                // 단일 file...
                if (__Is_File == true)
                {
                    // 단일 이미지 file...
                    if (Is_JPEG(ori_path_filenames[i]) == true)
                    {
                        __Ori_Path_Filename = ori_path_filenames[i];


                        // Ori...
                        __Ori_Path = System.IO.Path.GetDirectoryName(__Ori_Path_Filename);
                        __Ori_Filename_Extension = System.IO.Path.GetFileName(__Ori_Path_Filename);
                        __Ori_Pure_Filename = System.IO.Path.GetFileNameWithoutExtension(__Ori_Path_Filename);
                        // Each photo is read twice, once for Ori and once for Dest, so both start
                        // out holding the same capture time.
                        Get_EXIF_Orginal_DateTime(__Ori_Path_Filename, out __Ori_Taken_Time);
                        __Ori_ReadWriter_Time = System.IO.File.GetLastWriteTime(__Ori_Path_Filename);
                        _Ori_FileSize_Num = new System.IO.FileInfo(__Ori_Path_Filename).Length;
                        _Ori_FileSize_Unit = Convert_FileSize_Unit(_Ori_FileSize_Num);


                        // Dest...
                        __Dest_Path_Filename = ori_path_filenames[i];
                        __Dest_Path = System.IO.Path.GetDirectoryName(__Dest_Path_Filename);
                        __Dest_Filename_Extension = System.IO.Path.GetFileName(__Dest_Path_Filename);
                        __Dest_Pure_Filename = System.IO.Path.GetFileNameWithoutExtension(__Dest_Path_Filename);
                        Get_EXIF_Orginal_DateTime(__Ori_Path_Filename, out __Dest_Taken_Time);
                        __Dest_LastWriteTime_Time = System.IO.File.GetLastWriteTime(__Dest_Path_Filename);


                        // 데이터 리스트에 파일 정보 저장...
                        FileInfo_List._Ori_ALSADEX_FileInfo_List.Add(
                            new ALSADEX_FileInfo()
                            {
                                Ori_Pure_Filename = __Ori_Pure_Filename,
                                Ori_Filename_Extension = __Ori_Filename_Extension,
                                Ori_Path = __Ori_Path,
                                Ori_Path_Filename = __Ori_Path_Filename,
                                Ori_Taken_Time = __Ori_Taken_Time,
                                Ori_LastWrite_Time = __Ori_ReadWriter_Time,
                                Ori_FileSize_Num = _Ori_FileSize_Num,
                                Ori_FileSize_Unit = _Ori_FileSize_Unit,


                                Dest_Pure_Filename = __Dest_Pure_Filename,
                                Dest_Filename_Extension = __Dest_Filename_Extension,
                                Dest_Path = __Dest_Path,
                                Dest_Path_Filename = __Dest_Path_Filename,
                                Dest_Taken_Time = __Dest_Taken_Time,
                                Dest_LastWriteTime_Time = __Dest_LastWriteTime_Time
                            }
                        );


                        // The displayed list is the ListView's ItemsSource. New rows appear only
                        // after Items.Refresh, which each caller runs afterwards.
                        FileInfo_List._ALSADEX_FileInfo_List.Add(
                            new ALSADEX_FileInfo()
                            {
                                Ori_Pure_Filename = __Ori_Pure_Filename,
                                Ori_Filename_Extension = __Ori_Filename_Extension,
                                Ori_Path = __Ori_Path,
                                Ori_Path_Filename = __Ori_Path_Filename,
                                Ori_Taken_Time = __Ori_Taken_Time,
                                Ori_LastWrite_Time = __Ori_ReadWriter_Time,
                                Ori_FileSize_Num = _Ori_FileSize_Num,
                                Ori_FileSize_Unit = _Ori_FileSize_Unit,


                                Dest_Pure_Filename = __Dest_Pure_Filename,
                                Dest_Filename_Extension = __Dest_Filename_Extension,
                                Dest_Path = __Dest_Path,
                                Dest_Path_Filename = __Dest_Path_Filename,
                                Dest_Taken_Time = __Dest_Taken_Time,
                                Dest_LastWriteTime_Time = __Dest_LastWriteTime_Time
                            }
                        );
                    }
                }
                else if (__Is_File == false) // directory...
                {
                    DirectoryInfo __DI = new DirectoryInfo(ori_path_filenames[i]);

                    // GetFiles lists only the top level of the dropped folder, so subfolders are
                    // not searched.
                    FileInfo[] _FiArr = __DI.GetFiles();

                    foreach (var file in _FiArr)
                    {
                        if (Is_JPEG(file.FullName) == true)
                        {
                            __Ori_Path_Filename = file.FullName;


                            // Ori...
                            __Ori_Path = System.IO.Path.GetDirectoryName(__Ori_Path_Filename);
                            __Ori_Filename_Extension = System.IO.Path.GetFileName(__Ori_Path_Filename);
                            __Ori_Pure_Filename = System.IO.Path.GetFileNameWithoutExtension(__Ori_Path_Filename);
                            Get_EXIF_Orginal_DateTime(__Ori_Path_Filename, out __Ori_Taken_Time);                            
                            __Ori_ReadWriter_Time = System.IO.File.GetLastWriteTime(__Ori_Path_Filename);
                            _Ori_FileSize_Num = new System.IO.FileInfo(__Ori_Path_Filename).Length;
                            _Ori_FileSize_Unit = Convert_FileSize_Unit(_Ori_FileSize_Num);


                            // Dest...
                            __Dest_Path_Filename = file.FullName;
                            __Dest_Path = System.IO.Path.GetDirectoryName(__Dest_Path_Filename);
                            __Dest_Filename_Extension = System.IO.Path.GetFileName(__Dest_Path_Filename);
                            __Dest_Pure_Filename = System.IO.Path.GetFileNameWithoutExtension(__Dest_Path_Filename);
                            Get_EXIF_Orginal_DateTime(__Dest_Path_Filename, out __Dest_Taken_Time);                                                     
                            __Dest_LastWriteTime_Time = System.IO.File.GetLastWriteTime(__Dest_Path_Filename);


                            // 데이터 리스트에 파일 정보 저장...
                            FileInfo_List._Ori_ALSADEX_FileInfo_List.Add(
                                new ALSADEX_FileInfo()
                                {
                                    Ori_Pure_Filename = __Ori_Pure_Filename,
                                    Ori_Filename_Extension = __Ori_Filename_Extension,
                                    Ori_Path = __Ori_Path,
                                    Ori_Path_Filename = __Ori_Path_Filename,
                                    Ori_Taken_Time = __Ori_Taken_Time,
                                    Ori_LastWrite_Time = __Ori_ReadWriter_Time,
                                    Ori_FileSize_Num = _Ori_FileSize_Num,
                                    Ori_FileSize_Unit = _Ori_FileSize_Unit,


                                    Dest_Pure_Filename = __Dest_Pure_Filename,
                                    Dest_Filename_Extension = __Dest_Filename_Extension,
                                    Dest_Path = __Dest_Path,
                                    Dest_Path_Filename = __Dest_Path_Filename,
                                    Dest_Taken_Time = __Dest_Taken_Time,
                                    Dest_LastWriteTime_Time = __Dest_LastWriteTime_Time
                                }
                            );


                            FileInfo_List._ALSADEX_FileInfo_List.Add(
                                new ALSADEX_FileInfo()
                                {
                                    Ori_Pure_Filename = __Ori_Pure_Filename,
                                    Ori_Filename_Extension = __Ori_Filename_Extension,
                                    Ori_Path = __Ori_Path,
                                    Ori_Path_Filename = __Ori_Path_Filename,
                                    Ori_Taken_Time = __Ori_Taken_Time,
                                    Ori_LastWrite_Time = __Ori_ReadWriter_Time,
                                    Ori_FileSize_Num = _Ori_FileSize_Num,
                                    Ori_FileSize_Unit = _Ori_FileSize_Unit,


                                    Dest_Pure_Filename = __Dest_Pure_Filename,
                                    Dest_Filename_Extension = __Dest_Filename_Extension,
                                    Dest_Path = __Dest_Path,
                                    Dest_Path_Filename = __Dest_Path_Filename,
                                    Dest_Taken_Time = __Dest_Taken_Time,
                                    Dest_LastWriteTime_Time = __Dest_LastWriteTime_Time
                                }
                            );
                        }
                    }

                }
            }
        }
        #endregion


        private string Convert_FileSize_Unit(long Num)
        {
            // Integer division truncates, so 1536 bytes shows as "1KB" and anything under 1024
            // bytes shows as "0KB".
            long new_size = Num / 1024;
            string Str_Unit = new_size.ToString() + "KB";

            return Str_Unit;
        }

        #region init...       

        /// <summary>
        /// 프로그램의 각종 구문들을 Default로 설정하기 위한 프로시저 정의 
        /// 프로그램 시작시 UI 초기화
        /// </summary>
        private void Init_Controls_ProgramStarted_Default_UI()
        {
            btUndo.IsEnabled = false;
            btRedo.IsEnabled = false;

            btDeleteOne.IsEnabled = false;
            btDeleteAll.IsEnabled = false;

            btSet_option.IsEnabled = false;


            btExecuteModify2.IsEnabled = false;
        }


        /// <summary>
        /// 파일이 추가된 후 상방 컨트롤 메뉴와 실행 버튼들을 활성화하는 구문...
        /// </summary>
        public void Enable_Controls_Off()
        {
            // Undo and redo are left to Regulate_Enable_OfControl, which the callers run next.
            btDeleteOne.IsEnabled = true;
            btDeleteAll.IsEnabled = true;

            btSet_option.IsEnabled = true;

            btExecuteModify2.IsEnabled = true;
        }


        /// <summary>
        /// 데이터 폴더가 있는지 확인...
        /// </summary>
        private bool Is_Exists_DataFolder()
        {
            // This reports whether Basic_DataFolder_Path exists at the moment of the call.
            return Directory.Exists(Program_Setting.Basic_DataFolder_Path);
        }


        /// <summary>
        /// 저장된 설정 값을 다이얼로그와 옵션 컨트롤들에 세팅하는 프로시저...
        /// </summary>
        private void Init_Controls_RegistryValuse_To_UI()
        {
            // 파일 열기 다이얼로그의 시작 폴더...
            if (Program_Setting.Src_File_Path == "")
            {
                __Opendialog.InitialDirectory = "";
            }
            else if (Directory.Exists(Program_Setting.Src_File_Path))
            {
                __Opendialog.InitialDirectory = Program_Setting.Src_File_Path;
            }
            else
            {
                // A stored folder that no longer exists is also cleared from the setting, so it is
                // not offered again.
                __Opendialog.InitialDirectory = "";
                Program_Setting.Src_File_Path = "";
            }


            // 폴더 열기 다이얼로그의 시작 폴더...
            if (Program_Setting.Src_Folder_Path == "")
            {
                __FolderBrowserDialog1.SelectedPath = "";
            }
            else if (Directory.Exists(Program_Setting.Src_Folder_Path))
            {
                __FolderBrowserDialog1.SelectedPath = Program_Setting.Src_Folder_Path;
            }
            else
            {
                __FolderBrowserDialog1.SelectedPath = "";
                Program_Setting.Src_Folder_Path = "";
            }


            // 파일 저장 경로...
            if (Program_Setting.Dest_Saving_Path == "")
            {
                txtSavingPath.Text = "";
                __FolderBrowserDialog_Viewer.SelectedPath = "";
            }
            else
            {
                // A stored path that no longer exists clears the text box and the dialog, but the
                // setting itself is kept.
                if (Directory.Exists(Program_Setting.Dest_Saving_Path))
                {
                    txtSavingPath.Text = Program_Setting.Dest_Saving_Path;
                    __FolderBrowserDialog_Viewer.SelectedPath = Program_Setting.Dest_Saving_Path;
                }

                if (!Directory.Exists(Program_Setting.Dest_Saving_Path))
                {
                    txtSavingPath.Text = "";
                    __FolderBrowserDialog_Viewer.SelectedPath = "";
                }
            }


            #region 옵션2 페이지...
            if (Program_Setting.Is_Open_SavinfFolder)
            {
                chkSavingFolder_Open.IsChecked = true;
            }
            else if (!Program_Setting.Is_Open_SavinfFolder)
            {
                chkSavingFolder_Open.IsChecked = false;
            }


            // The checkbox is labelled "save to another folder", so checked means the source files
            // are not renamed (No), and unchecked means they are renamed (Yes).
            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                chkRenameSrcFile_Directly.IsChecked = true;
            }
            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {
                chkRenameSrcFile_Directly.IsChecked = false;
                chkRenameSrcFile_Directly_Unchecked(new object(), new RoutedEventArgs());
            }


            if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
            {
                rbModify_AllFile.IsChecked = true;
                // Returning here leaves the region radio button unchecked. Only one mode is
                // checked, because both buttons share one group.
                return;
            }

            if (Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
            {
                rbModify_RegionFile.IsChecked = true;
            }
            #endregion    
        }


        /// <summary>
        /// 설정에 따라 리스트뷰의 열을 숨김...
        /// </summary>
        private void Init_Controls_Listviews()
        {
            if (!Curr_State._Is_Setting_CreationTime)
            {
                // A width of 0 hides the column while keeping its binding in place.
                colTakenTime.Width = 0;
            }

            if (!Curr_State._Is_Setting_LastWriteTime)
            {
                colLastWriteTime.Width = 0;
            }

            if (!Curr_State._Is_Setting_FileSize)
            {
                colFileSize.Width = 0;
            }
        }
        #endregion


        /// <summary>
        /// 파일 개수를 계산하여 사용자에게 출력...
        /// </summary>
        public void Output_FileCount()
        {
            // The count comes from the displayed list, which stays the same size as the original
            // list.
            _IDown_FileCoun = FileInfo_List._ALSADEX_FileInfo_List.Count;
            tbFileCount.Text = _IDown_FileCoun.ToString();
        }
        #endregion



        #region ★ Yet, Will Not Do it...
        /// <summary>
        /// Only an existing directory returns false. Any other path, including one that does not
        /// exist, is treated as a file.
        /// </summary>
        private bool File_Or_Dirctory(string filePath)
        {
            // 폴더면 false, 아니면 파일로 보고 true...
            if (Directory.Exists(filePath))
            {                
                return false;
            }


            return true;
        }


        private bool Is_JPEG(string filename)
        {
            bool __Is_Jpegs = false;

            // 가장 마지막 . 뒤의 파일 확장자
            string str_Ext = System.IO.Path.GetExtension(filename);

            // The comparison ignores case, so ".jpg", ".JPG", ".jpeg" and ".JPEG" are all
            // accepted.
            switch (str_Ext.ToLowerInvariant())
            {
                case ".jpg":
                    __Is_Jpegs = true;
                    break;
                case ".jpeg":
                    __Is_Jpegs = true;
                    break;
                default:
                    break;
            }


            return __Is_Jpegs;
        }




        /// <summary>
        /// After an in-place rename, this makes the renamed names the new originals so the list
        /// shows the files as they now are on disk. Both lists must be index-aligned and the same
        /// length, because every loop walks _ALSADEX_FileInfo_List and indexes _Ori_ALSADEX_FileInfo_List
        /// with the same index.
        /// </summary>
        private void CaretProcess()
        {
            // Dest...
            for (int _Idx = 0; _Idx < FileInfo_List._ALSADEX_FileInfo_List.Count; _Idx++)
            {
                // The pure name is recomputed from the name with extension, so any later change to
                // Dest_Filename_Extension carries through. For example, "20210521_101500.jpg"
                // gives "20210521_101500".
                FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Pure_Filename = System.IO.Path.GetFileNameWithoutExtension(FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Filename_Extension);
            }


            for (int _Idx = 0; _Idx < FileInfo_List._ALSADEX_FileInfo_List.Count; _Idx++)
            {
                FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Pure_Filename = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Pure_Filename;
                FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Filename_Extension = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Filename_Extension;
                FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Path = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Path;
                // The folder comes from the same entry's Ori_Path, because a rename keeps the
                // file in its source folder, also after a sort. For example, "C:\Photos" and
                // "a.jpg" give "C:\Photos\a.jpg".
                FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Path_Filename = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Path + @"\" + FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Filename_Extension;
                // This must run after the line above so Ori_Path_Filename picks up the path just
                // rebuilt.
                FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Path_Filename = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Path_Filename;                
                FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Taken_Time = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Taken_Time;
                FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_LastWrite_Time = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_LastWriteTime_Time;
            }


            // This mirrors the updated values into the original list. After this, undo and later
            // edits start from the renamed state, not the names first loaded.
            for (int _Idx = 0; _Idx < FileInfo_List._ALSADEX_FileInfo_List.Count; _Idx++)
            {
                FileInfo_List._Ori_ALSADEX_FileInfo_List[_Idx].Ori_Pure_Filename = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Pure_Filename;
                FileInfo_List._Ori_ALSADEX_FileInfo_List[_Idx].Ori_Filename_Extension = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Filename_Extension;
                FileInfo_List._Ori_ALSADEX_FileInfo_List[_Idx].Ori_Path = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Path;
                FileInfo_List._Ori_ALSADEX_FileInfo_List[_Idx].Ori_Path_Filename = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Ori_Path_Filename;                
                // The taken and write times are copied from the Dest fields, as in the loop above.
                FileInfo_List._Ori_ALSADEX_FileInfo_List[_Idx].Ori_Taken_Time = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_Taken_Time;
                FileInfo_List._Ori_ALSADEX_FileInfo_List[_Idx].Ori_LastWrite_Time = FileInfo_List._ALSADEX_FileInfo_List[_Idx].Dest_LastWriteTime_Time;
            }
        }


        /// <summary>
        /// ALSADEX_FileInfo 해당 데이터의 EXIF 정보 중에서 원본의 "촬영 일시"를 가져오는 함수...
        /// </summary>
        /// <param name="ori_file_path_and_name"> 원본 파일의 path filename...</param>
        private void Get_EXIF_Orginal_DateTime(string ori_file_path_and_name, out DateTime dest_data)
        {
            // Exif...
            ExifData __Exifdata = new ExifData(ori_file_path_and_name, ExifLoadOptions.MissingInfo);

            // A file without an original capture date gets 0001-01-01. That value sorts before
            // every real date and tells undated photos apart from dated ones.
            if (__Exifdata.GetTagValue(ExifTag.DateTimeOriginal, out DateTime dt, ExifDateFormat.DateAndTime) == false)
            {
                dt = new DateTime(1, 1, 1);
            }

            dest_data = dt;
        }
        #endregion
    }
}
