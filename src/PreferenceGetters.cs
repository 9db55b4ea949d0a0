namespace App
{
    // Each getter returns the preference that its UserPreferences setter stores.
    internal static class SingletonHolder08 { public static string Get(UserPreferences p) => p.AutoHideCode; }
    internal static class Name1Binding { public static string Get(UserPreferences p) => p.Name1; }
    internal static class Name2Binding { public static string Get(UserPreferences p) => p.Name2; }
    internal static class SingletonHolder16 { public static string Get(UserPreferences p) => p.Name3; }
    internal static class SaveFlagBinding { public static bool Get(UserPreferences p) => p.SaveFlag; }
    internal static class ClipBorderFlagBinding { public static bool Get(UserPreferences p) => p.ClipBorderFlag; }
    internal static class SavePathBinding { public static string Get(UserPreferences p) => p.SavePath; }
    internal static class GuidBinding { public static string Get(UserPreferences p) => p.Guid; }
    internal static class LoginIdSaveFlagBinding { public static bool Get(UserPreferences p) => p.LoginIDSaveFlag; }
    internal static class AutoLoginBinding { public static bool Get(UserPreferences p) => p.AutoLogin; }
    internal static class LoginIdBinding { public static string Get(UserPreferences p) => p.LoginID; }
    internal static class SingletonHolder084 { public static string Get(UserPreferences p) => p.LoginPassword; }
    internal static class AutoStartBinding { public static bool Get(UserPreferences p) => p.AutoStart; }
    internal static class UseHotKeyBinding { public static bool Get(UserPreferences p) => p.UseHotKey; }
    internal static class FullKeyBinding { public static string Get(UserPreferences p) => p.Fullkey; }
    internal static class DetailKeyBinding { public static string Get(UserPreferences p) => p.Detailkey; }
    internal static class AreaKeyBinding { public static string Get(UserPreferences p) => p.Areakey; }
    internal static class WindowKeyBinding { public static string Get(UserPreferences p) => p.Windowkey; }
    internal static class ContentKeyBinding { public static string Get(UserPreferences p) => p.Contentkey; }
    internal static class SingletonHolder06 { public static string Get(UserPreferences p) => p.ColorCodekey; }
}
