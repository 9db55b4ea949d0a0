using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace App.Tests
{
    public class PreferencesTests
    {
        // Values left by an earlier run would hide a setter that stores nothing.
        private static string Fresh(int slot)
        {
            // With false, a value that is missing causes no error.
            DialogService.Instance.DeleteValue(ResourceStrings.Get(slot), false);
            // A new Guid each run, so a match can only come from this run.
            return Guid.NewGuid().ToString();
        }

        [Fact]
        public void SettersStoreEachPreferenceUnderItsName()
        {
            string name = Fresh(1004);
            // Only clears the old value; the returned Guid is not needed.
            Fresh(1058);
            UserPreferences preferences = new UserPreferences();
            preferences.Name1 = name;
            preferences.SaveFlag = true;

            Assert.Equal(name, DialogService.Instance.GetValue(ResourceStrings.Get(1004)));
            // SaveFlag true reads back as the string "True", not a bool.
            Assert.Equal(bool.TrueString, DialogService.Instance.GetValue(ResourceStrings.Get(1058)));
        }

        [Fact]
        public void PasswordIsStoredProtected()
        {
            string password = Fresh(1492);
            new UserPreferences().LoginPassword = password;

            string stored = (string)DialogService.Instance.GetValue(ResourceStrings.Get(1492));
            Assert.NotEqual(password, stored);
            // Uses null entropy and CurrentUser scope, the same as Transform.
            byte[] plain = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
            Assert.Equal(password, Encoding.UTF8.GetString(plain));
        }

        [Fact]
        public void FileReceivePathStoresNothing()
        {
            // Counts every value in the settings key; the setter must add none.
            int before = DialogService.Instance.ValueCount;
            new UserPreferences().FileReceivePath = "received";

            Assert.Equal(before, DialogService.Instance.ValueCount);
        }
    }
}
