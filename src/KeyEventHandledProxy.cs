using System.Windows.Input;

namespace App
{
    internal static class KeyEventHandledProxy
    {
        public static void CallInstance(KeyEventArgs e, bool value) => e.Handled = value;
    }
}
