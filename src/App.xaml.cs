using System.Windows;

namespace App
{
    /// <summary>
    /// The WPF application; it opens MainWindow.
    /// </summary>
    public partial class AppMain : Application
    {
    }
}
