/*
 * Busy-callback delegate shapes; the internal Cdecl one adds a context pointer so it can be
 * marshaled to native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Alteria.Sqlite
{
    public delegate int BusyHandler(int count);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int Sqlite3BusyHandler(IntPtr context, int count);
}
