/*
 * A plain window that shows its XAML content and closes with a true dialog result when its close
 * button is clicked.
 */
using System.Windows;

namespace PhotoDateTime_ToFilename.Etc_1
{
    public partial class wnddralaTra_Site : Window
    {
        // Constructor
        public wnddralaTra_Site()
        {
            InitializeComponent();
        }

        // Method
        private void btClose_Click(object e, RoutedEventArgs o)
        {
            DialogResult = true;
            Close();
        }
    }
}
