using System;

namespace Alteria.Sqlite
{
    /// <summary>
    /// A native call that did not succeed: the operation, its SQL text and the native result code.
    /// </summary>
    public class Sqlite3Exception : Exception
    {
        public Sqlite3Exception(string op, string sql, int rc)
            : base(String.Format("{0} failed with code {1}: {2}", op, rc, sql))
        {
            this.Operation = op;
            this.Sql = sql;
            this.ReturnCode = rc;
        }

        public string Operation { get; private set; }
        public string Sql { get; private set; }
        public int ReturnCode { get; private set; }
    }
}
