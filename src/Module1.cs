using System;
using System.Runtime.InteropServices;

internal class Module1
{
    /// <summary>
    /// Default key order of the string maps: ordinal "less than".
    /// </summary>
    internal static bool lessOrdinal(String left, String right)
    {
        return String.CompareOrdinal(left, right) < 0;
    }

    /// <summary>
    /// Frees native memory taken with Marshal's HGlobal allocator.
    /// </summary>
    internal static unsafe void freeNative(void* pointer)
    {
        Marshal.FreeHGlobal((IntPtr)pointer);
    }
}
