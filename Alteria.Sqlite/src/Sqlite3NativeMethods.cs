/*
 * Declares the P/Invoke entry points into the native SQLite library, plus two marker values for
 * the bind calls. Connections, statements and backups travel as safe handle types. The close,
 * finalize and backup_finish calls take raw pointers instead. The library expects calls in this
 * order: open16 gives a connection, and prepare16_v2 compiles a statement on it. The bind calls
 * fill its parameters, and step is then called repeatedly, reading the column calls at each row.
 * Last, reset runs the statement again or finalize destroys it; the connection is closed after its
 * statements.
 */
using System;
using System.Runtime.InteropServices;

namespace Alteria.Sqlite
{
    internal static class Sqlite3NativeMethods
    {
        /// <summary>
        /// Win32 call that adds a folder to this process's DLL search path. It only affects where
        /// sqlite3.dll is found if it runs before the first sqlite3 call loads that library. It
        /// returns false on failure.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        internal static extern bool SetDllDirectory(String pathName);
        /// <summary>
        /// Opens or creates the database at the UTF-16 path. SQLite usually returns a connection
        /// through db even when the result code is not zero, so that handle still has to be
        /// released after a failed open.
        /// </summary>
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int sqlite3_open16(string name, out Sqlite3ConnectionSafeHandle db);
        /// <summary>
        /// Returns SQLITE_BUSY while statements or backups on the connection are still unfinalized,
        /// and the connection stays open in that case.
        /// </summary>
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_close(IntPtr db);
        /// <summary>
        /// A negative sqlLength makes SQLite read up to the terminating null; a positive one is a
        /// byte count, so for UTF-16 text it is twice the char count. unusedSql would receive the
        /// unparsed tail; with IntPtr.Zero only the first statement of a multi-statement string is
        /// compiled.
        /// </summary>
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int sqlite3_prepare16_v2(Sqlite3ConnectionSafeHandle db, string sql, int sqlLength, out Sqlite3StatementSafeHandle stmt, IntPtr unusedSql);
        /// <summary>
        /// Returns SQLITE_ROW (100) while a row is ready for the column calls and SQLITE_DONE (101)
        /// when finished; any other code is an error.
        /// </summary>
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_step(Sqlite3StatementSafeHandle stmt);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_reset(Sqlite3StatementSafeHandle stmt);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_finalize(IntPtr stmt);
        /// <summary>
        /// Parameter indexes in every bind call are 1-based: the first ? is 1.
        /// </summary>
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_bind_int(Sqlite3StatementSafeHandle stmt, int idx, int value); // Binds an int
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_bind_int64(Sqlite3StatementSafeHandle stmt, int idx, long value);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_bind_blob(Sqlite3StatementSafeHandle stmt, int idx, byte[] value, int length, IntPtr memAlloc );
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int sqlite3_bind_text16(Sqlite3StatementSafeHandle stmt, int idx, string value, int length, IntPtr memAlloc ); // Binds an String. Text must be in UTF-16
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern int sqlite3_bind_text(Sqlite3StatementSafeHandle stmt, int idx, byte[] value, int length, IntPtr memAlloc);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_bind_double(Sqlite3StatementSafeHandle stmt, int idx, double value); // Binds an Double
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_bind_null(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_column_count(Sqlite3StatementSafeHandle stmt);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_column_type(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr sqlite3_column_name16(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr sqlite3_column_database_name16(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr sqlite3_column_table_name16(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr sqlite3_column_origin_name16(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_column_int(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern Int64 sqlite3_column_int64(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern double sqlite3_column_double(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern int sqlite3_column_bytes(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr sqlite3_column_blob(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr sqlite3_column_text16(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern unsafe byte* sqlite3_column_text(Sqlite3StatementSafeHandle stmt, int idx);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern Int64 sqlite3_last_insert_rowid(Sqlite3ConnectionSafeHandle db);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static extern void sqlite3_interrupt(Sqlite3ConnectionSafeHandle db);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static extern int sqlite3_busy_handler(Sqlite3ConnectionSafeHandle db, Sqlite3BusyHandler busyHandler, IntPtr context);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern Sqlite3BackupSafeHandle sqlite3_backup_init(Sqlite3ConnectionSafeHandle destDbConn, String destDbName, Sqlite3ConnectionSafeHandle srcDbConn, String srcDbName);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static extern int sqlite3_backup_step(Sqlite3BackupSafeHandle pBackup, int page);
        [DllImport("sqlite3.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        public static extern int sqlite3_backup_finish(IntPtr pBackup);

        /// <summary>
        /// STATIC (zero) promises SQLite the buffer stays unchanged while bound, so it is not
        /// copied. TRANSIENT (-1) makes SQLite copy it at once, as managed arrays require.
        /// </summary>
        public static readonly IntPtr SQLITE_STATIC = IntPtr.Zero;
        public static readonly IntPtr SQLITE_TRANSIENT = new IntPtr(-1);
    }
}
