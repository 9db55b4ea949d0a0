using Microsoft.Win32;

namespace App
{
    /// <summary>
    /// Stores each announced preference in the settings key, so preferences persist.
    /// </summary>
    public static class SettingsNotifier
    {
        public static void Send(RegistryKey key, string name, object value)
        {
            key.SetValue(name, value);
        }
    }
}
