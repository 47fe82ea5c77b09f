/*
 * Runs the dialog that sets how a date and time is added to file names, then starts the rename. On
 * load it fills the three combo boxes and selects defaults, and the selection handlers write the
 * chosen time kind and placement into Curr_State. OK passes the display flag, both prefix strings
 * and the chosen format's list position to
 * Main_Window.__Function_FileInfo.Translate_FileTakenTime_ToFilename, then closes with a true
 * result. The index prefix box rejects, as it is typed, any character listed in
 * CheckSpecialCharacters.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using PhotoDateTime_ToFilename.Data;
using PhotoDateTime_ToFilename.Precess_File;
using PhotoDateTime_ToFilename.Etc_1.Date_OutputFormat;

namespace PhotoDateTime_ToFilename.Precess_File
{
    /// <summary>
    /// Interaction logic for wndFileTime_ToFilename.xaml
    /// </summary>
    public partial class wndFileTime_ToFilename : Window
    {
        /// <summary>
        /// Prefixes start empty; the main window reference is kept for the rename call made by OK.
        /// </summary>
        public wndFileTime_ToFilename(MainWindow main_window)
        {
            _Prefix_String_DateTime = "";
            _Prefix_String_Index = "";

            InitializeComponent();

            this.Main_Window = main_window;
        }


        MainWindow Main_Window;
        public string _Prefix_String_DateTime;
        public string _Prefix_String_Index;
        /// <summary>
        /// Starts false and is changed only by the check box handlers; it drives both which
        /// controls are visible and the flag passed to the rename.
        /// </summary>
        public bool _Is_Display_Filename;


        /// <summary>
        /// Order matters: items must exist before Set_Default selects them by index, and the final
        /// visibility call covers the case where setting the box to false raises no Unchecked event
        /// because it was already unchecked.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Add 타입 초기화.
            Initilize_Comment();

            // 변수 값, 화면 표기 초기화.
            Set_Default();

            txtPrefix_Index.Focus();

            // _Is_Display_Filename 가 false 이면 해당 항목 표기 안해줌.
            Check_DisplayOption_Filename();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // NONE is replaced by creation time, so the rename gets a concrete time kind.
            if (Curr_State._FileTime_ToFilename_Mode == FileTimeToFilenameMode.NONE)
            {
                Curr_State._FileTime_ToFilename_Mode = FileTimeToFilenameMode.Creation_DateTime;
            }

            _Prefix_String_DateTime = txtPrefix_DateTime.Text;
            // The format is passed as its combo position, 0 to 13; the default 11 is the Friday
            // sample and 13 is Custom Output Format.
            _Prefix_String_Index = txtPrefix_Index.Text;

            // 작업 내용을 파일에 저장해줌.
            Main_Window.__Function_FileInfo.Translate_FileTakenTime_ToFilename(_Is_Display_Filename, _Prefix_String_DateTime, _Prefix_String_Index, Main_Window, cbDateTime_OutputFormat.SelectedIndex);

            this.DialogResult = true;

            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;

            this.Close();
        }

        private void btCreateOutputFormat_Click(object sender, RoutedEventArgs e)
        {
            // Shown modally, so this dialog waits until it closes; the button is visible only
            // while Custom Output Format is selected.
            wndDateTime_OutputFormat wndDateTime_OutputFormat = new wndDateTime_OutputFormat();
            wndDateTime_OutputFormat.ShowDialog();
        }   // private void btCreateOutputFormat_Click

        private void txtPrefix_Index_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing the text raises TextChanged again, but an empty string holds no listed
            // character, so it stops after one round; typing a:b warns and empties the box.
            if (CheckSpecialCharacters(txtPrefix_Index.Text))
            {
                MessageBox.Show("Special characters exist.", "Prefix index", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                txtPrefix_Index.Text = "";

                txtPrefix_Index.Focus();
            }
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The handlers ignore sender and args, so placeholders are enough. This fires on
                // key press, after the key reaches the focused control, so the release of a key
                // that closed a message box or the format window does not press OK.
                btnOK_Click(new object(), new RoutedEventArgs());
            }
            // Escape goes through the same path as Cancel and closes with a false result.
            if (e.Key == Key.Escape)
            {
                btnCancel_Click(new object(), new RoutedEventArgs());
            }
        }

        private void linkHowTo_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Hands the help address to the shell, which opens it with the handler registered for
            // web links.
            System.Diagnostics.Process.Start("https://github.com/caltetec/photodatetime_tofilename/tree/main/etc_1/notification_message");
        }

        private void cbDateTime_Kind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Position 0 maps to creation time and 1 to modify time; any other position leaves the
            // mode unchanged.
            if (cbDateTime_Kind.SelectedIndex == 0)
            {
                Curr_State._FileTime_ToFilename_Mode = FileTimeToFilenameMode.Creation_DateTime;
            }
            else if (cbDateTime_Kind.SelectedIndex == 1)
            {
                Curr_State._FileTime_ToFilename_Mode = FileTimeToFilenameMode.Modify_DateTime;
            }
        }

        private void cbDateTime_Location_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Position 0 puts the time before the filename and 1 after it; Set_Default selects 1.
            if (cbDateTime_Location.SelectedIndex == 0)
            {
                Curr_State._FileTimeToFilename_Location = FileTimeToFilenameLocation.Before;
            }
            else if (cbDateTime_Location.SelectedIndex == 1)
            {
                Curr_State._FileTimeToFilename_Location = FileTimeToFilenameLocation.After;
            }
        }

        private void cbDateTime_OutputFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Position 13 is the last entry, Custom Output Format.
            if (cbDateTime_OutputFormat.SelectedIndex == 13)
            {
                btCreateOutputFormat.Visibility = Visibility.Visible;
            }
            else
            {
                btCreateOutputFormat.Visibility = Visibility.Collapsed;
            }
        }

        private void chkDisplay_Filename_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Display_Filename = true;

            // _Is_Display_Filename 가 false 이면 해당 항목 표기 안해줌.
            Check_DisplayOption_Filename();
        }

        private void chkDisplay_Filename_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Display_Filename = false;

            // _Is_Display_Filename 가 false 이면 해당 항목 표기 안해줌.
            Check_DisplayOption_Filename();
        }

        private void Initilize_Comment()
        {
            // SelectedIndex values in Set_Default and in the selection handlers depend on the
            // order of the items added here.
            cbDateTime_Kind.Items.Add("creation datetime");
            cbDateTime_Location.Items.Add("before filename");
            cbDateTime_Location.Items.Add("after filename");

            // Only an entry's position is passed on, not its text, so reordering this array
            // changes which format index the rename receives.
            string[] OutputFormat = new string[] { "yyyy-MM-ddTHH:mm:ss.fffZ, ISO 8601",
                                                   "yyyy_MM_ddTHH_mm_ss",
                                                   "yyyy-MM-dd HH.mm.ss  28_09_2022 11:45:00",
                                                   "yyyy-MM-dd tt hh-mm-ss PM 28_09_2022 11:45:00",
                                                   "yyyy-MM-dd HH-mm-ss  28_09_2022 11:45:00",
                                                   "yyyy-MM-dd hh-mm-ss  28_09_2022 11:45:00",
                                                   "yyyyMMdd_HHmmss Sunday 17 December 2000 14:16:27",
                                                   "yyyyMMdd_HHmmss Monday 26 May 1986 14:16:27",
                                                   "yyyyMMdd_HHmmss Tuesday 18 April 1995 14:16:27",
                                                   "yyyyMMdd_HHmmss Wednesday 4 October 2006 14:16:27",
                                                   "yyyyMMdd_HHmmss Thursday 24 January 1991 14:16:27",
                                                   "yyyyMMdd_HHmmss Friday 14 March 2008 14:16:27",
                                                   "yyyyMMdd_HHmmss Saturday 8 July 2017 14:16:27",
                                                   "Custom Output Format" };

            for (int i = 0; i < OutputFormat.Length; i++)
            {
                cbDateTime_OutputFormat.Items.Add(OutputFormat[i]);
            }
        }   // private void Initilize_Comment()


        private void Set_Default()
        {
            cbDateTime_Kind.SelectedIndex       = 0;
            cbDateTime_Location.SelectedIndex   = 1;
            // Each assignment raises its SelectionChanged handler, so Curr_State gets
            // Creation_DateTime and After, and the custom format button is collapsed.
            cbDateTime_OutputFormat.SelectedIndex = 11;

            chkDisplay_Filename.IsChecked       = false;
        }  // private void Set_Default()


        private void Check_DisplayOption_Filename()
        {
            if (_Is_Display_Filename == true)
            {
                cbDateTime_Location.Visibility  = Visibility.Visible;
                tbMessage1.Visibility           = Visibility.Visible;
                txtPrefix_DateTime.Visibility   = Visibility.Visible;
            }
            else if (_Is_Display_Filename == false)
            {
                cbDateTime_Location.Visibility  = Visibility.Collapsed;
                tbMessage1.Visibility           = Visibility.Collapsed;
                txtPrefix_DateTime.Visibility   = Visibility.Collapsed;
            }
        }


        private bool CheckSpecialCharacters(string str)
        {
            // Nine characters that Windows does not allow in file names; the first one found makes
            // the method return true, so IMG/01 hits the slash, while IMG_01 returns false.
            string[] strName = { @"/", @"<", @"|", @":", @"?", @">", @"""", @"*", @"\" };

            foreach (string item in strName)
            {
                if (str.Contains(item) == true)
                {
                    return true;
                }
            }
            return false;
        } // CheckSpecialCharacters(f_filename)
    }
}
