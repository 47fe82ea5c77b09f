/*
 * Shows a caller-supplied list of destination paths in a list box and closes with a true dialog
 * result when OK is pressed. The constructor only stores the list. The list box is filled once the
 * window has loaded, with one row per entry in list order.
 */
using System.Collections.Generic;
using System.Windows;

namespace PhotoDateTime_ToFilename.Etc_1
{
    public partial class wndError_List : Window
    {
        // Field
        private List<string> _overlaped_dest_pathFilename;

        // Constructor
        public wndError_List(List<string> overlaped_dest_pathFilename)
        {
            InitializeComponent();
            _overlaped_dest_pathFilename = overlaped_dest_pathFilename;
        }

        
        // Method
        private void Window_Loaded(object e, RoutedEventArgs o)
        {
            Show_Error_List();
        }

        private void btOK_Click(object e, RoutedEventArgs o)
        {
            // Setting DialogResult is only allowed on a window opened with ShowDialog, which then
            // returns true to its caller.
            DialogResult = true;
            Close();
        }

        private void Show_Error_List()
        {
            for (int x = 0; x < _overlaped_dest_pathFilename.Count; x++)
            {
                lbError_Contents.Items.Add(_overlaped_dest_pathFilename[x]);
            }
        }
    }
}
