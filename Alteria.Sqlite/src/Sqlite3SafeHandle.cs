/*
 * Wraps native SQLite connection, statement and backup pointers in SafeHandle subclasses, so the
 * runtime frees them through ReleaseHandle on dispose or finalization. Values 0 and -1 count as
 * invalid. The private parameterless constructors let P/Invoke marshaling create handles that own
 * their pointer. The public constructors wrap an existing pointer and release it only when
 * ownsHandle is true.
 */
using System;
using Microsoft.Win32.SafeHandles;

namespace Alteria.Sqlite
{
    /// <summary>
    /// ConnSafeHandle class.
    /// </summary>
    class Sqlite3ConnectionSafeHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private Sqlite3ConnectionSafeHandle() : base(true) { }

        public Sqlite3ConnectionSafeHandle(IntPtr preexistingHandle, bool ownsHandle)
            : base(ownsHandle)
        {
            SetHandle(preexistingHandle);
        }

        protected override bool ReleaseHandle()
        {
            // Release counts as successful only when sqlite3_close returns SQLITE_OK. SQLite will
            // not close a connection while it still has unfinalized statements, so those handles
            // should be disposed first.
            return Sqlite3NativeMethods.sqlite3_close(handle) == Sqlite3ReturnCode.SQLITE_OK;
        }
    }

    /// <summary>
    /// StmtSafeHandle class.
    /// </summary>
    public class Sqlite3StatementSafeHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private Sqlite3StatementSafeHandle() : base(true) { }

        public Sqlite3StatementSafeHandle(IntPtr preexistingHandle, bool ownsHandle)
            : base(ownsHandle)
        {
            SetHandle(preexistingHandle);
        }

        protected override bool ReleaseHandle()
        {
            // The result of sqlite3_finalize is ignored, and release always reports success.
            Sqlite3NativeMethods.sqlite3_finalize(handle);
            return true; 
        }
    }

    /// <summary>
    /// BackupSafeHandle class.
    /// </summary>
    public class Sqlite3BackupSafeHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private Sqlite3BackupSafeHandle() : base(true) { }
        public Sqlite3BackupSafeHandle(IntPtr preexistingHandle, bool ownsHandle)
            : base(ownsHandle)
        {
            SetHandle(preexistingHandle);
        }

        protected override bool ReleaseHandle()
        {
            // The result of sqlite3_backup_finish is likewise ignored, and true is returned.
            Sqlite3NativeMethods.sqlite3_backup_finish(handle);
            return true; 
        }
    }
}
