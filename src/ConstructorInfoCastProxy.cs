using System.Reflection;

namespace App
{
    internal static class ConstructorInfoCastProxy
    {
        public static ConstructorInfo Cast(MethodBase m) => (ConstructorInfo)m;
    }
}
