using System.Reflection;

namespace App
{
    internal static class ParameterArrayLengthProxy
    {
        public static int GetLength(ParameterInfo[] a) => a.Length;
    }
}
