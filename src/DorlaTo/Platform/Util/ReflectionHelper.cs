/*
 * Creates an instance through Type.GetType, which resolves names that are not assembly-qualified
 * only in mscorlib and the calling assembly.
 */
using System;

namespace DorlaTo.Platform.Util
{
    public static class ReflectionHelper
    {
        public static object CreateInstance(string typeFullName)
        {
            var tp = Type.GetType(typeFullName);
            return Activator.CreateInstance(tp);
        }
    }
}
