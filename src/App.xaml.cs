using System.Windows;

namespace PhotoDateTime_ToFilename
{
    public partial class App : Application
    {
    }
}
