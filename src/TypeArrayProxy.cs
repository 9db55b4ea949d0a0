using System;

namespace App
{
    internal static class TypeArrayProxy
    {
        public static Type[] Create(int n) => new Type[n];
    }
}
