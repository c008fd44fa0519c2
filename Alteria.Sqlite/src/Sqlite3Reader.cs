/*
 * Lets a caller step through the result rows of a prepared statement and read typed values from
 * the current row. Read moves the statement forward one row with sqlite3_step, and the getters
 * then read that row's columns by index through the statement. Dispose releases the statement, and
 * also the connection when the second constructor supplied one. After that, Read and every getter
 * throw ObjectDisposedException.
 */
using System;

namespace Alteria.Sqlite {
	public class Sqlite3Reader : IDisposable {
		private Sqlite3Connection _conn;
		private Sqlite3Statement _stmt;
		private bool disposed = false;

		// Call implementation of IDisposable interface.
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A second call returns early, so the statement and connection are disposed only once. The
		/// disposing flag is never consulted.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (this.disposed) {
				return;
			}
			_stmt.Dispose();
			_stmt = null;
			// _conn stays null for readers built with the one-argument constructor, so only a
			// reader handed a connection disposes it.
			if (_conn != null) {
				_conn.Dispose();
				_conn = null;
			}
			this.disposed = true;
		}

		protected void ThrowIfDisposed() {
			if (this.disposed) {
				throw new ObjectDisposedException("object disposed");
			}
		}

		internal Sqlite3Reader(Sqlite3Statement stmt) {
			_stmt = stmt;
			_conn = null;
		}

		internal Sqlite3Reader(Sqlite3Statement stmt, Sqlite3Connection conn) {
			_stmt = stmt;
			_conn = conn;
		}

		public bool Read() {
			ThrowIfDisposed();
			// Each call moves one row forward, so Read must return true before the getters read a
			// row.
			int rc = Sqlite3NativeMethods.sqlite3_step(_stmt.SafeHandle);
			if (rc == Sqlite3ReturnCode.SQLITE_ROW) {
				// we have a row 
				return true;
			} else if (rc == Sqlite3ReturnCode.SQLITE_DONE) {
				// done!
				return false;
			} else {
				// Any code other than SQLITE_ROW or SQLITE_DONE is thrown along with the
				// statement's SQL text.
				throw new Sqlite3Exception("step", _stmt.SqlStatement, rc);
			}
		}

		public int GetIntColumn(int idx) {
			ThrowIfDisposed();
			int ret;
			_stmt.GetColumnValue(idx, out ret);
			return ret;
		}

		public int? GetIntOrNullColumn(int idx) {
			ThrowIfDisposed();
			int? ret;
			_stmt.GetColumnValue(idx, out ret);
			return ret;
		}

		public long GetLongColumn(int idx) {
			ThrowIfDisposed();
			long ret;
			_stmt.GetColumnValue(idx, out ret);
			return ret;
		}

		public long? GetLongOrNullColumn(int idx) {
			ThrowIfDisposed();
			long? ret;
			_stmt.GetColumnValue(idx, out ret);
			return ret;
		}

		public double GetDoubleColumn(int idx) {
			ThrowIfDisposed();
			double ret;
			_stmt.GetColumnValue(idx, out ret);
			return ret;
		}

		public double? GetDoubleOrNullColumn(int idx) {
			ThrowIfDisposed();
			double? ret;
			_stmt.GetColumnValue(idx, out ret);
			return ret;
		}

		public string GetTextColumn(int idx) {
			ThrowIfDisposed();
			string ret;
			_stmt.GetColumnValue(idx, out ret);
			return ret;
		}

		public byte[] GetBlobColumn(int idx) {
			ThrowIfDisposed();
			byte[] ret;
			_stmt.GetColumnValue(idx, out ret);
			return ret;
		}

		/// <summary>
		/// Returns the column as a Sqlite3Value instead of converting it to a fixed CLR type.
		/// </summary>
		public Sqlite3Value GetColumn(int idx) {
			ThrowIfDisposed();
			return _stmt.GetColumnValue(idx);
		}
	}
}
