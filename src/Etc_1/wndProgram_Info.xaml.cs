/*
 * A plain window that only shows its XAML content and closes when its close button is clicked.
 */
using System.Windows;

namespace PhotoDateTime_ToFilename.Etc_1
{
    public partial class wndProgram_Info : Window
    {
        // Constructor
        public wndProgram_Info()
        {
            InitializeComponent();
        }

        // Method
        private void btClose_Click(object e, RoutedEventArgs o)
        {
            Close();
        }
    }
}
