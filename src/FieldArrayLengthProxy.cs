using System.Reflection;

namespace App
{
    internal static class FieldArrayLengthProxy
    {
        public static int GetLength(FieldInfo[] a) => a.Length;
    }
}
