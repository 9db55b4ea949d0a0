/*
 * Code-behind for the startup view, which only loads its markup.
 */
namespace App
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// StartupControl.xaml 的交互逻辑
    /// </summary>
    public sealed partial class StartupControl : UserControl
    {
        public StartupControl()
        {
            InitializeComponent();
        }
    }
}
