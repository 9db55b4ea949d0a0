using System.Windows;

namespace App
{
    /// <summary>
    /// The main window; its DataContext is a ClipboardMonitor.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((ClipboardMonitor)DataContext).OnLoaded(e);
        }
    }
}
