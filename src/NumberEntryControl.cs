/*
 * Code-behind for a numeric input control that filters key presses in its text box. It shows a
 * warning dialog and can mark the key handled when the key falls outside the accepted ranges.
 */
namespace App
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// NumberEntryControl.xaml 的交互逻辑
    /// </summary>
    public sealed partial class NumberEntryControl : UserControl
    {
        public NumberEntryControl()
        {
            InitializeComponent();
        }

        private void NumberTextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            int showWarning;
            // The key code is tested against two inclusive ranges and one single value, all read
            // from NumericLiterals. A key outside all three is then compared with another single
            // value.
            if ((NumericLiterals.GetValue(668) > (int)e.Key || (int)e.Key > NumericLiterals.GetValue(672)) && (NumericLiterals.GetValue(676) > (int)e.Key || (int)e.Key > NumericLiterals.GetValue(680)) && (int)e.Key != NumericLiterals.GetValue(684))
            {
                showWarning = ((int)e.Key == NumericLiterals.GetValue(688) ? 1 : 0) == NumericLiterals.GetValue(692) ? 1 : 0;
            }
            else
            {
                showWarning = NumericLiterals.GetValue(696);
            }
            if (showWarning != 0)
            {
                DialogService.Show("", ResourceStrings.GetString(2877), null, DialogOptions.OK);
                // The key is only marked handled after the warning is shown; otherwise the event
                // continues to the text box.
                e.Handled = NumericLiterals.GetValue(700) != 0;
            }
        }
    }
}
