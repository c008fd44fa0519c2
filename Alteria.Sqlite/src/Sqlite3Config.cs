/*
 * Chooses the native library directory by process bitness: IntPtr.Size is 8 in a 64-bit process,
 * and any other size uses x86Path.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace Alteria.Sqlite
{
    public class Sqlite3Config
    {
        public static void SetNativeDllDirectory(string x86Path, string x64Path)
        {
            string path;
            if (IntPtr.Size == 8) { // 64
                path = x64Path;
            }
            else { // 32
                path = x86Path;
            }
            Sqlite3NativeMethods.SetDllDirectory(path);
        }
    }
}
