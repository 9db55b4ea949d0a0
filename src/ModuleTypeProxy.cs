using System;

namespace App
{
    internal static class ModuleTypeProxy
    {
        /// <summary>
        /// The handle of a type of this module.
        /// </summary>
        public static RuntimeTypeHandle GetHandle() => typeof(ModuleTypeProxy).TypeHandle;
    }
}
