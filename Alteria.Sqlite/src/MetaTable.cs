/*
 * Keeps integer-keyed values in a SQLite table named MetaTable, whose columns are Id (the primary
 * key) and MetaValue. The constructor builds the create, insert, update, delete and select SQL
 * once, and the methods reuse those strings. Each write method creates a statement on the caller's
 * connection, binds the values in column order and steps it once. The int, long and string Insert
 * and Update overloads wrap the value in the matching Sqlite3Value and then call the MetaRecord
 * version. Reads either hand back an Sqlite3Reader or build MetaRecord lists through
 * FromSqlite3Reader. Create must have run on a database before the other SQL can find the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Microsoft.Win32.SafeHandles;

namespace Alteria.Sqlite
{
    /// <summary>
    /// Meta table struct: This table store meta info key-value pair for store data.
    /// </summary>
    public class MetaRecord
    {
        public int Id { get; set; }
        public Sqlite3Value MetaValue { get; set; }
    }
    /// <summary>
    /// Meta table: This table store meta info key-value pair for store data.
    /// </summary>
    public class MetaTable
    {
        /// <summary>
        /// A single shared instance whose Id is Version (0) and whose value is the text "0"; its
        /// properties are settable, so a change made through it is seen by every user.
        /// </summary>
        public readonly static MetaRecord VersionRecord = new MetaRecord() { Id = Version, MetaValue = new Sqlite3TextValue("0") };

        public const int Version = 0;
        public const int Model = 1;
        public const int External = 65536;

        /// <summary>
        /// These constants are the identifiers placed in the generated SQL. CreateTableSql spells
        /// out "MetaTable" rather than using TableName, so renaming the table means changing both
        /// places.
        /// </summary>
        public const string TableName = "MetaTable";
        public const string Id = "Id";
        public const string MetaValue = "MetaValue";

        /// <summary>
        /// Reads by column position, not by name: column 0 is the int Id and column 1 is the raw
        /// value. Any custom SQL mapped with this method must return the columns in that order.
        /// </summary>
        public static MetaRecord FromSqlite3Reader(Sqlite3Reader reader)
        {
            return new MetaRecord()
            {
                Id = reader.GetIntColumn(0),
                MetaValue = reader.GetColumn(1),
            };
        }

        public MetaTable()
        {
            // Because Id is declared primary key, a second Insert with an Id that already exists
            // breaks that constraint.
            string idStr = Sqlite3Sql.ColumnDef(Id, "Int", "primary key");
            string metaValueStr = Sqlite3Sql.ColumnDef(MetaValue, string.Empty);
            CreateTableSql = Sqlite3Sql.CreateTable(" if not exists MetaTable", idStr, metaValueStr);
            string[] columnNames = { Id, MetaValue };
            InsertSql = Sqlite3Sql.Insert(TableName, columnNames);
            // The WHERE placeholder comes after the SET placeholders, which gives the statement
            // three parameters; Update binds them as Id, MetaValue, Id.
            UpdateSql = Sqlite3Sql.Update(TableName, columnNames, "Id = ?");
            DeleteSql = Sqlite3Sql.Delete(TableName, "Id = ?");
            SelectSql = Sqlite3Sql.Select(TableName);
        }
        //
        // database sqls
        //
        public string CreateTableSql { get; private set; }
        public string InsertSql { get; private set; }
        public string DeleteSql { get; private set; }
        public string UpdateSql { get; private set; }
        public string SelectSql { get; private set; }

        public void Create(Sqlite3Connection conn)
        {
            conn.ExecuteNoQuery(CreateTableSql);
        }

        public void Insert(Sqlite3Connection conn, MetaRecord rec)
        {
            using (Sqlite3Statement stmt = conn.CreateStatement(InsertSql)) {
                // Parameter indexes start at 1, and their order follows columnNames: Id, then
                // MetaValue. The using block disposes the statement even if Step throws.
                stmt.Bind(1, rec.Id);
                stmt.Bind(2, rec.MetaValue);
                stmt.Step();
            }
        }

        public void Insert(Sqlite3Connection conn, int id, int metaValue)
        {
            MetaRecord rec = new MetaRecord()
            {
                Id = id,
                MetaValue = new Sqlite3IntValue(metaValue)
            };
            Insert(conn, rec);
        }

        public void Insert(Sqlite3Connection conn, int id, long metaValue)
        {
            MetaRecord rec = new MetaRecord()
            {
                Id = id,
                MetaValue = new Sqlite3LongValue(metaValue)
            };
            Insert(conn, rec);
        }

        public void Insert(Sqlite3Connection conn, int id, string metaValue)
        {
            MetaRecord rec = new MetaRecord()
            {
                Id = id,
                MetaValue = new Sqlite3TextValue(metaValue)
            };
            Insert(conn, rec);
        }

        public void Update(Sqlite3Connection conn, MetaRecord rec)
        {
            using (Sqlite3Statement stmt = conn.CreateStatement(UpdateSql)) {
                stmt.Bind(1, rec.Id);
                stmt.Bind(2, rec.MetaValue);
                // The same rec.Id both sets the column and picks the row, so Update cannot move a
                // value to a new Id. If no row has that Id, no row changes.
                stmt.Bind(3, rec.Id);
                stmt.Step();
            }
        }

        public void Update(Sqlite3Connection conn, int id, int metaValue)
        {
            MetaRecord rec = new MetaRecord()
            {
                Id = id,
                MetaValue = new Sqlite3IntValue(metaValue)
            };
            Update(conn, rec);
        }

        public void Update(Sqlite3Connection conn, int id, long metaValue)
        {
            MetaRecord rec = new MetaRecord()
            {
                Id = id,
                MetaValue = new Sqlite3LongValue(metaValue)
            };
            Update(conn, rec);

        }

        public void Update(Sqlite3Connection conn, int id, string metaValue)
        {
            MetaRecord rec = new MetaRecord()
            {
                Id = id,
                MetaValue = new Sqlite3TextValue(metaValue)
            };
            Update(conn, rec);
        }

        public void Delete(Sqlite3Connection conn, int id)
        {
            using (Sqlite3Statement stmt = conn.CreateStatement(DeleteSql)) {
                // The only parameter is the Id in "Id = ?"; deleting an Id that is not in the
                // table removes no rows.
                stmt.Bind(1, id);
                stmt.Step();
            }
        }

        /// <summary>
        /// Returns an open reader that the caller must dispose. disposeConnection is passed to
        /// ExecuteQuery unchanged.
        /// </summary>
        public Sqlite3Reader Select(Sqlite3Connection conn, bool disposeConnection)
        {
            return conn.ExecuteQuery(SelectSql, null, disposeConnection);
        }

        public int SelectCount(Sqlite3Connection conn)
        {
            // The cast unboxes the scalar result, so it succeeds only if ExecuteScalar returns a
            // boxed int.
            return (int)conn.ExecuteScalar(Sqlite3Sql.SelectCount(TableName), null);
        }

        public Sqlite3Reader Select(Sqlite3Connection conn, string sql, Sqlite3Value[] bindValues, bool disposeConnection)
        {
            return conn.ExecuteQuery(sql, bindValues, disposeConnection);
        }

        public Sqlite3Reader Select(Sqlite3Connection conn, long start, int limit, bool isAsc, bool disposeConnection)
        {
            string orderStr = isAsc ? "Id ASC" : "Id DESC";
            // Builds "Id >= ?" followed by an ORDER BY with a LIMIT placeholder and no offset.
            // Example: start 10, limit 5, isAsc true returns up to 5 rows with Id 10 or more,
            // smallest first. With isAsc false, the rows returned have the largest Ids, so start
            // stays a lower bound in both directions.
            string sql = Sqlite3Sql.Select(TableName, "*", "Id >= ?") + Sqlite3Sql.OrderByLimitOffset(orderStr, "?", null);
            Sqlite3Value[] bindValues = { new Sqlite3LongValue(start), new Sqlite3IntValue(limit) };
            return Select(conn, sql, bindValues, disposeConnection);
        }

        public List<MetaRecord> Select(Sqlite3Connection conn, string sql, Sqlite3Value[] bindValues, Func<Sqlite3Reader, MetaRecord> getRecordFunc = null)
        {
            // With no mapper given, rows are read by position through FromSqlite3Reader.
            if (getRecordFunc == null) {
                getRecordFunc = FromSqlite3Reader;
            }
            // The reader is disposed once every row has been copied. A query that matches nothing
            // gives an empty list, not null.
            using (Sqlite3Reader reader = conn.ExecuteQuery(sql, bindValues)) {
                List<MetaRecord> result = new List<MetaRecord>();
                while (reader.Read()) {
                    result.Add(getRecordFunc(reader));
                }
                return result;
            }
        }

        public List<MetaRecord> Select(Sqlite3Connection conn)
        {
            return Select(conn, SelectSql, null);
        }

        public List<MetaRecord> Select(Sqlite3Connection conn, long start, int limit, bool isAsc)
        {
            string orderStr = isAsc ? "Id ASC" : "Id DESC";
            // Same SQL and bindings as the reader-returning overload, but all rows are copied into
            // a list.
            string sql = Sqlite3Sql.Select(TableName, "*", "Id >= ?") + Sqlite3Sql.OrderByLimitOffset(orderStr, "?", null);
            Sqlite3Value[] bindValues = { new Sqlite3LongValue(start), new Sqlite3IntValue(limit) };
            return Select(conn, sql, bindValues);
        }

        public MetaRecord SelectFirst(Sqlite3Connection conn, string sql, Sqlite3Value[] bindValues)
        {
            using (Sqlite3Reader reader = conn.ExecuteQuery(sql, bindValues)) {
                MetaRecord rec = null;
                // The break stops after the first row, and any rows left are dropped when the
                // reader is disposed. The method returns null when the query matches no row.
                while (reader.Read()) {
                    rec = FromSqlite3Reader(reader);
                    break;
                }
                return rec;
            }
        }

        public MetaRecord SelectById(Sqlite3Connection conn, int id)
        {
            // Binds id as an int value into "Id = ?" and returns that row or null.
            string sql = Sqlite3Sql.Select(TableName, "*", "Id = ?");
            Sqlite3Value[] bindValues = { new Sqlite3IntValue(id) };
            return SelectFirst(conn, sql, bindValues);
        }
    }
}
