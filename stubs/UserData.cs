// Stand-in for the sign-in service's session. Nobody signs in to this program, so the session is
// empty and Check always refuses.
namespace App
{
    public static class UserData
    {
        public static string Key => string.Empty;

        public static string ID => string.Empty;

        public static string TokenID => string.Empty;

        public static bool Check(object item) => false;
    }
}
