using System.Windows.Input;

namespace App
{
    internal static class KeyEventKeyProxy
    {
        public static Key CallInstance(KeyEventArgs e) => e.Key;
    }
}
