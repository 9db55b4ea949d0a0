using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using Microsoft.Win32;

namespace App
{
    /// <summary>
    /// The program's shared state and its message boxes. It holds no field of a WPF type, so it
    /// loads where WPF does not.
    /// </summary>
    public static class DialogService
    {
        private static RegistryKey instance;

        /// <summary>
        /// True while playback runs.
        /// </summary>
        public static bool IsRunning { get; set; }

        /// <summary>
        /// Nothing in the program signs in, so this stays false.
        /// </summary>
        public static bool IsLogin { get; set; }

        public static Thread WorkerThread { get; set; }

        /// <summary>
        /// Set by Ask before it returns: whether OK was chosen.
        /// </summary>
        public static bool Confirmed { get; set; }

        public static bool Accepted { get; set; }

        public static string SessionId { get; set; } = string.Empty;

        /// <summary>
        /// The program's settings key, HKEY_CURRENT_USER\Software\App, created when first used.
        /// </summary>
        public static RegistryKey Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = Registry.CurrentUser.CreateSubKey(@"Software\App");
                }
                return instance;
            }
        }

        public static void Show(string title, string message, Window owner, DialogOptions options)
        {
            Box(title, message, owner, MessageBoxButton.OK);
        }

        public static void Ask(string title, string message, Window owner, DialogOptions options)
        {
            Confirmed = Box(title, message, owner, MessageBoxButton.OKCancel) == MessageBoxResult.OK;
        }

        private static MessageBoxResult Box(string title, string message, Window owner, MessageBoxButton buttons)
        {
            return owner == null
                ? MessageBox.Show(message, title, buttons)
                : MessageBox.Show(owner, message, title, buttons);
        }

        /// <summary>
        /// Protects a password for storage: ProtectedData for the current user, as Base64.
        /// </summary>
        public static string Transform(string text)
        {
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }
    }
}
