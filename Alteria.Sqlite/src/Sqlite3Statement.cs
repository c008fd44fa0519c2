/*
 * Wraps one prepared SQLite statement handle and exposes stepping, resetting, reading result
 * columns and binding parameters through native calls. The statement owns its handle, releases it
 * on Dispose or Close, and most members check the disposed flag first. A typical use binds
 * parameters, then calls Step or Query, and reads columns while the current step result is a row.
 * The untyped GetColumnValue picks a typed overload from the column's storage type. Bind(int,
 * Sqlite3Value) passes the work back to the value object with this statement and index. Any native
 * result other than the expected codes becomes a Sqlite3Exception carrying the operation name and
 * the SQL text.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Alteria.Sqlite
{
    public class Sqlite3Statement : IDisposable
    {
        #region "Disposable"
        /// <summary>
        /// Set once by Dispose and never cleared, so a disposed statement stays unusable.
        /// </summary>
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag makes repeated calls harmless: a second Dispose or Close returns at once
        /// instead of disposing a handle that is already null. The disposing argument is not
        /// consulted, so the handle is released the same way on every path that reaches here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed) return;

            this.SqlStatement = null;
            this.SafeHandle.Dispose();
            this.SafeHandle = null;

            this.disposed = true;
        }

        /// <summary>
        /// Called at the top of most public members so that a use after disposal fails with a
        /// managed exception rather than passing a null handle to native code.
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException("Sqlite3Statement");
            }
        }
        #endregion

        // Do not expose this.
        internal Sqlite3Statement(Sqlite3StatementSafeHandle safeHandle, string sqlStatement)
        {
            // The statement takes ownership of the handle here, because Dispose disposes it.
            // Callers must not dispose the handle themselves.
            this.SafeHandle = safeHandle;
            this.SqlStatement = sqlStatement;
        }

        internal Sqlite3StatementSafeHandle SafeHandle { get; private set; }

        /// <summary>
        /// Kept only to put the SQL text into exception messages.
        /// </summary>
        internal string SqlStatement { get; private set; }

        // Same as Dispose
        public void Close()
        {
            this.Dispose();
        }

        // Step()
        public int Step()
        {
            this.ThrowIfDisposed();

            // Only SQLITE_ROW, meaning a row is ready to read, and SQLITE_DONE, meaning no more
            // rows, count as success. The caller tells the two apart from the returned code.
            int rv = Sqlite3NativeMethods.sqlite3_step(SafeHandle);

            if (rv != Sqlite3ReturnCode.SQLITE_DONE && rv != Sqlite3ReturnCode.SQLITE_ROW)
            {
                throw new Sqlite3Exception("step", this.SqlStatement, rv);
            }

            return rv;
        }

        // Reset()
        public int Reset()
        {
            this.ThrowIfDisposed();

            // Rewinds the statement so it can be stepped again. Any code other than SQLITE_OK
            // throws.
            int rv = Sqlite3NativeMethods.sqlite3_reset(SafeHandle);
            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("reset", this.SqlStatement, rv);
            }

            return rv;
        }

        // Query
        public void Query(Func<Sqlite3Statement, bool> rowFunc)
        {
            // The loop steps until the callback returns false or SQLite reports SQLITE_DONE. For
            // three rows with a callback that always returns true, there are four steps: three
            // call the callback and the fourth ends the loop. The statement is not reset
            // afterwards, so a second Query needs Reset first.
            bool continueLoop = true;
            while (continueLoop)
            {
                int rv = Sqlite3NativeMethods.sqlite3_step(this.SafeHandle);
                if (rv == Sqlite3ReturnCode.SQLITE_ROW)
                {
                    // Inside the callback, the GetColumnValue overloads read the row that this
                    // step just produced.
                    continueLoop = rowFunc(this);
                }
                else if (rv == Sqlite3ReturnCode.SQLITE_DONE)
                {
                    continueLoop = false;
                }
                else
                {
                    throw new Sqlite3Exception("step", this.SqlStatement, rv);
                }
            }
        }

        // GetColumnCount
        public int GetColumnCount()
        {
            this.ThrowIfDisposed();

            return Sqlite3NativeMethods.sqlite3_column_count(SafeHandle);
        }

        // GetColumnName
        public string GetColumnName(int idx)
        {
            this.ThrowIfDisposed();

            // The UTF-16 name pointer belongs to SQLite, so it is copied into a managed string at
            // once. The origin, table and database name methods below work the same way.
            IntPtr ptr = Sqlite3NativeMethods.sqlite3_column_name16(SafeHandle, idx);
            return Marshal.PtrToStringUni(ptr);
        }

        public string GetColumnOriginName(int idx)
        {
            this.ThrowIfDisposed();

            IntPtr ptr = Sqlite3NativeMethods.sqlite3_column_origin_name16(SafeHandle, idx);
            return Marshal.PtrToStringUni(ptr);
        }

        public string GetTableName(int idx)
        {
            this.ThrowIfDisposed();

            IntPtr ptr = Sqlite3NativeMethods.sqlite3_column_table_name16(SafeHandle, idx);
            return Marshal.PtrToStringUni(ptr);
        }

        public string GetDatabaseName(int idx)
        {
            this.ThrowIfDisposed();

            IntPtr ptr = Sqlite3NativeMethods.sqlite3_column_database_name16(SafeHandle, idx);
            return Marshal.PtrToStringUni(ptr);
        }

        // GetColumnType
        public Sqlite3DataType GetColumnType(int idx)
        {
            // The native integer type code is cast straight to the enum, so the enum's values must
            // match SQLite's type codes.
            return (Sqlite3DataType)Sqlite3NativeMethods.sqlite3_column_type(SafeHandle, idx);
        }

        // GetColumnValue
        public Sqlite3Value GetColumnValue(int idx)
        {
            // SQLITE_NULL and any code not listed fall through to the default case and return
            // null. Bind(int, Sqlite3Value) turns that null back into a SQL NULL.
            switch (GetColumnType(idx))
            {
                case Sqlite3DataType.SQLITE_INTEGER:
                    {
                        return new Sqlite3LongValue(Sqlite3NativeMethods.sqlite3_column_int64(SafeHandle, idx));
                    }
                case Sqlite3DataType.SQLITE_FLOAT:
                    {
                        return new Sqlite3DoubleValue(Sqlite3NativeMethods.sqlite3_column_double(SafeHandle, idx));
                    }
                case Sqlite3DataType.SQLITE_TEXT:
                    {
                        String s;
                        GetColumnValue(idx, out s);
                        return new Sqlite3TextValue(s);
                    }
                case Sqlite3DataType.SQLITE_BLOB:
                    {
                        byte[] bytes;
                        GetColumnValue(idx, out bytes);
                        return new Sqlite3BlobValue(bytes);
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        public void GetColumnValue(int idx, out int value)
        {
            this.ThrowIfDisposed();

            // With the non-nullable overloads, SQLite converts a NULL column to 0 (or 0.0 for
            // double). Use the nullable overloads to tell NULL apart from zero.
            value = Sqlite3NativeMethods.sqlite3_column_int(SafeHandle, idx);
        }

        public void GetColumnValue(int idx, out int? value)
        {
            this.ThrowIfDisposed();

            // The type check must happen before the read, because reading the value would give 0
            // for NULL.
            if (this.GetColumnType(idx) != Sqlite3DataType.SQLITE_NULL)
            {
                value = Sqlite3NativeMethods.sqlite3_column_int(SafeHandle, idx);
            }
            else
            {
                value = null;
            }
        }

        public void GetColumnValue(int idx, out long value)
        {
            this.ThrowIfDisposed();

            value = Sqlite3NativeMethods.sqlite3_column_int64(SafeHandle, idx);
        }

        public void GetColumnValue(int idx, out long? value)
        {
            this.ThrowIfDisposed();

            if (this.GetColumnType(idx) != Sqlite3DataType.SQLITE_NULL)
            {
                value = Sqlite3NativeMethods.sqlite3_column_int64(SafeHandle, idx);
            }
            else
            {
                value = null;
            }
        }

        public void GetColumnValue(int idx, out double value)
        {
            this.ThrowIfDisposed();

            value = Sqlite3NativeMethods.sqlite3_column_double(SafeHandle, idx);
        }

        public void GetColumnValue(int idx, out double? value)
        {
            this.ThrowIfDisposed();

            if (this.GetColumnType(idx) != Sqlite3DataType.SQLITE_NULL)
            {
                value = Sqlite3NativeMethods.sqlite3_column_double(SafeHandle, idx);
            }
            else
            {
                value = null;
            }
        }

        public unsafe void GetColumnValue(int idx, out string value)
        {
            this.ThrowIfDisposed();

            if (this.GetColumnType(idx) == Sqlite3DataType.SQLITE_NULL)
            {
                value = null;
            }
            else
            {
                // The text pointer is fetched before the byte count, so the count describes the
                // UTF-8 form the pointer refers to. The count leaves out the terminating zero.
                IntPtr ptr = new IntPtr(Sqlite3NativeMethods.sqlite3_column_text(SafeHandle, idx));

                int length = Sqlite3NativeMethods.sqlite3_column_bytes(SafeHandle, idx);
                // Empty text gives String.Empty, not null, so '' and NULL stay distinct on read.
                if (length > 0)
                {
                    byte[] aryBytes = new byte[length];
                    Marshal.Copy(ptr, aryBytes, 0, length);

                    System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
                    // Decoded as UTF-8 from exactly length bytes. For example, a column holding
                    // "é" reports 2 bytes and gives back a one-character string.
                    value = enc.GetString(aryBytes);
                }
                else
                {
                    value = String.Empty;
                }
            }
        }

        public void GetColumnValue(int idx, out byte[] value)
        {
            this.ThrowIfDisposed();

            int length = Sqlite3NativeMethods.sqlite3_column_bytes(SafeHandle, idx);

            // A zero-length blob and a NULL column both return null here, so an empty blob cannot
            // be told apart from NULL.
            if (length > 0)
            {
                byte[] aryBytes = new byte[length];
                Marshal.Copy(Sqlite3NativeMethods.sqlite3_column_blob(SafeHandle, idx), aryBytes, 0, length);

                value = aryBytes;
            }
            else
            {
                value = null;
            }
        }

        // Bind
        public void Bind(int idx)
        {
            // Binds SQL NULL. Parameter indexes start at 1, while the column indexes used by the
            // readers start at 0.
            int rv = Sqlite3NativeMethods.sqlite3_bind_null(SafeHandle, idx);
            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_bind_int", this.SqlStatement, rv);
            }
        }

        public void Bind(int idx, Sqlite3Value value)
        {
            // GetColumnValue gives null for SQL NULL, so null binds NULL.
            if (value == null) { Bind(idx); return; }
            value.Bind(this, idx);
        }

        public void Bind(int idx, int value)
        {
            this.ThrowIfDisposed();

            // Each typed Bind throws on any code other than SQLITE_OK, for example when the index
            // is outside the statement's parameter range.
            int rv = Sqlite3NativeMethods.sqlite3_bind_int(SafeHandle, idx, value);
            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_bind_int", this.SqlStatement, rv);
            }
        }

        public void Bind(int idx, int? value)
        {
            this.ThrowIfDisposed();

            int rv;
            // A null nullable value binds SQL NULL instead of a default number. The long and
            // double overloads below do the same.
            if (value.HasValue)
            {
                rv = Sqlite3NativeMethods.sqlite3_bind_int(SafeHandle, idx, value.Value);
            }
            else
            {
                rv = Sqlite3NativeMethods.sqlite3_bind_null(SafeHandle, idx);
            }

            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_bind_int", this.SqlStatement, rv);
            }
        }

        public void Bind(int idx, long value)
        {
            this.ThrowIfDisposed();

            int rv = Sqlite3NativeMethods.sqlite3_bind_int64(SafeHandle, idx, value);
            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_bind_int64", this.SqlStatement, rv);
            }
        }

        public void Bind(int idx, long? value)
        {
            this.ThrowIfDisposed();

            int rv;
            if (value.HasValue)
            {
                rv = Sqlite3NativeMethods.sqlite3_bind_int64(SafeHandle, idx, value.Value);
            }
            else
            {
                rv = Sqlite3NativeMethods.sqlite3_bind_null(SafeHandle, idx);
            }

            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_bind_int", this.SqlStatement, rv);
            }
        }

        public void Bind(int idx, double value)
        {
            this.ThrowIfDisposed();

            int rv = Sqlite3NativeMethods.sqlite3_bind_double(SafeHandle, idx, value);
            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_bind_double", this.SqlStatement, rv);
            }
        }

        public void Bind(int idx, double? value)
        {
            this.ThrowIfDisposed();

            int rv;
            if (value.HasValue)
            {
                rv = Sqlite3NativeMethods.sqlite3_bind_double(SafeHandle, idx, value.Value);
            }
            else
            {
                rv = Sqlite3NativeMethods.sqlite3_bind_null(SafeHandle, idx);
            }

            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_bind_int", this.SqlStatement, rv);
            }
        }

        public void Bind(int idx, string value)
        {
            this.ThrowIfDisposed();

            int rv;
            if (value != null)
            {                
                // Convert to UTF8
                UTF8Encoding enc = new UTF8Encoding();
                // The byte length passed below is the UTF-8 byte count, not the character count.
                // For example, "é" is one character but passes length 2.
                byte[] utf8Bytes = enc.GetBytes(value);

                // SQLITE_TRANSIENT makes SQLite copy the bytes during this call, so the managed
                // array may be collected once the call returns.
                rv = Sqlite3NativeMethods.sqlite3_bind_text(SafeHandle, idx, utf8Bytes, utf8Bytes.Length, Sqlite3NativeMethods.SQLITE_TRANSIENT);
            }
            else
            {
                rv = Sqlite3NativeMethods.sqlite3_bind_null(SafeHandle, idx);
            }

            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_bind_text16", this.SqlStatement, rv);
            }
        }

        public void Bind(int idx, byte[] value)
        {
            this.ThrowIfDisposed();

            int rv;
            // A null array or an empty array binds NULL. This matches the blob reader, which
            // returns null for zero length.
            if (value != null && value.Length > 0)
            {
                rv = Sqlite3NativeMethods.sqlite3_bind_blob(SafeHandle, idx, value, value.Length, Sqlite3NativeMethods.SQLITE_TRANSIENT);
            }
            else
            {
                rv = Sqlite3NativeMethods.sqlite3_bind_null(SafeHandle, idx);
            }

            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_bind_blob", this.SqlStatement, rv);
            }
        }
    }
}
