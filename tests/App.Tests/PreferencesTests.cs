using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace App.Tests
{
    public class PreferencesTests
    {
        [Fact]
        public void SettersStoreEachPreferenceUnderItsName()
        {
            UserPreferences preferences = new UserPreferences();
            preferences.Name1 = "first";
            preferences.SaveFlag = true;

            Assert.Equal("first", DialogService.Instance.GetValue(ResourceStrings.Get(1004)));
            Assert.Equal(bool.TrueString, DialogService.Instance.GetValue(ResourceStrings.Get(1058)));
        }

        [Fact]
        public void PasswordIsStoredProtected()
        {
            new UserPreferences().LoginPassword = "secret";

            string stored = (string)DialogService.Instance.GetValue(ResourceStrings.Get(1492));
            Assert.NotEqual("secret", stored);
            byte[] plain = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
            Assert.Equal("secret", Encoding.UTF8.GetString(plain));
        }

        [Fact]
        public void FileReceivePathStoresNothing()
        {
            int before = DialogService.Instance.ValueCount;
            new UserPreferences().FileReceivePath = "received";

            Assert.Equal(before, DialogService.Instance.ValueCount);
        }
    }
}
