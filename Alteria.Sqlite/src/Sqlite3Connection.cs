using System;

namespace Alteria.Sqlite
{
    /// <summary>
    /// Owns a database connection handle and releases it on Dispose. Statements and readers made
    /// from it must be disposed first, since SQLite does not close a connection with open
    /// statements.
    /// </summary>
    public class Sqlite3Connection : IDisposable
    {
        #region "Disposable"
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed) return;

            this.SafeHandle.Dispose();
            this.SafeHandle = null;

            this.disposed = true;
        }

        protected void ThrowIfDisposed()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException("Sqlite3Connection");
            }
        }
        #endregion

        /// <summary>
        /// Opens the database file, and creates it when it does not exist.
        /// </summary>
        public Sqlite3Connection(string fileName)
        {
            Sqlite3ConnectionSafeHandle safeHandle;
            int rv = Sqlite3NativeMethods.sqlite3_open16(fileName, out safeHandle);
            this.SafeHandle = safeHandle;
            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                this.Dispose();
                throw new Sqlite3Exception("sqlite3_open16", fileName, rv);
            }
        }

        internal Sqlite3ConnectionSafeHandle SafeHandle { get; private set; }

        public Sqlite3Statement CreateStatement(string sql)
        {
            this.ThrowIfDisposed();

            Sqlite3StatementSafeHandle stmt;
            int rv = Sqlite3NativeMethods.sqlite3_prepare16_v2(SafeHandle, sql, -1, out stmt, IntPtr.Zero);
            if (rv != Sqlite3ReturnCode.SQLITE_OK)
            {
                throw new Sqlite3Exception("sqlite3_prepare16_v2", sql, rv);
            }
            return new Sqlite3Statement(stmt, sql);
        }

        public void ExecuteNoQuery(string sql)
        {
            using (Sqlite3Statement stmt = this.CreateStatement(sql))
            {
                stmt.Step();
            }
        }

        /// <summary>
        /// Binds the values from index 1. With disposeConnection the reader disposes this
        /// connection after its statement.
        /// </summary>
        public Sqlite3Reader ExecuteQuery(string sql, Sqlite3Value[] bindValues, bool disposeConnection)
        {
            Sqlite3Statement stmt = this.CreateStatement(sql);
            if (bindValues != null)
            {
                for (int i = 0; i < bindValues.Length; i++)
                {
                    stmt.Bind(i + 1, bindValues[i]);
                }
            }
            return disposeConnection ? new Sqlite3Reader(stmt, this) : new Sqlite3Reader(stmt);
        }

        public Sqlite3Reader ExecuteQuery(string sql, Sqlite3Value[] bindValues)
        {
            return this.ExecuteQuery(sql, bindValues, false);
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row.
        /// </summary>
        public Sqlite3Value ExecuteScalar(string sql, Sqlite3Value[] bindValues)
        {
            using (Sqlite3Reader reader = this.ExecuteQuery(sql, bindValues))
            {
                return reader.Read() ? reader.GetColumn(0) : null;
            }
        }
    }
}
