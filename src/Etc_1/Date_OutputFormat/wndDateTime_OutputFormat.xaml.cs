/*
 * Edits the shared custom date-time output format: the constructor copies the stored value into
 * the text box, OK writes the text back and returns true, and Cancel returns false, leaving the
 * stored value unchanged.
 */
using System.Windows;
using PhotoDateTime_ToFilename.Data;

namespace PhotoDateTime_ToFilename.Etc_1.Date_OutputFormat
{
    /// <summary>
    /// Edits Curr_State._Custom_DateTime_OutputFormat, the format of the custom output entry.
    /// </summary>
    public partial class wndDateTime_OutputFormat : Window
    {
        // Constructor
        public wndDateTime_OutputFormat()
        {
            InitializeComponent();

            txtOutputFormat.Text = Curr_State._Custom_DateTime_OutputFormat;
        }

        // Method
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Curr_State._Custom_DateTime_OutputFormat = txtOutputFormat.Text;

            // Setting DialogResult needs the window to have been opened with ShowDialog.
            this.DialogResult = true;

            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;

            this.Close();
        }
    }
}
