/*
 * Tests MetaTable, which stores records made of an integer Id and a typed value. One connection to
 * a temporary file is opened in the constructor and closed in Dispose, which also deletes the
 * file. Values of type int, long, text and double are read back with their types, then updated and
 * deleted. Ordered and limited selects, and a select that closes its connection, are checked as
 * well.
 */
using System;
using System.IO;
using System.Linq;
using Alteria.Sqlite;
using Xunit;

namespace Tests.AlteriaSqlite
{
    public class MetaTableTests : IDisposable
    {
        readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        readonly MetaTable table = new MetaTable();
        readonly Sqlite3Connection conn;

        public MetaTableTests()
        {
            conn = new Sqlite3Connection(file);
            table.Create(conn);
            table.Create(conn); // "if not exists": a second Create is harmless
        }

        public void Dispose() { conn.Dispose(); File.Delete(file); }

        [Fact]
        public void Records_AreInsertedUpdatedSelectedAndDeleted()
        {
            table.Insert(conn, 0, 1);
            table.Insert(conn, 1, 5000000000L);
            table.Insert(conn, 5, "modèle");
            table.Insert(conn, new MetaRecord { Id = 9, MetaValue = new Sqlite3DoubleValue(1.5) });
            Assert.Equal(4, table.SelectCount(conn));
            Assert.Equal(1, (int)table.SelectById(conn, 0).MetaValue);
            Assert.Equal(5000000000L, (long)table.SelectById(conn, 1).MetaValue);
            Assert.Equal("modèle", (string)table.SelectById(conn, 5).MetaValue);
            Assert.Equal(1.5, (double)table.SelectById(conn, 9).MetaValue);

            table.Update(conn, 0, 2);
            table.Update(conn, 1, 6000000000L);
            table.Update(conn, 5, "autre");
            table.Update(conn, 42, 3); // no such Id: nothing changes, nothing is added
            Assert.Equal(2, (int)table.SelectById(conn, 0).MetaValue);
            Assert.Equal(6000000000L, (long)table.SelectById(conn, 1).MetaValue);
            Assert.Equal("autre", (string)table.SelectById(conn, 5).MetaValue);
            Assert.Null(table.SelectById(conn, 42));

            table.Delete(conn, 9);
            Assert.Equal(new[] { 0, 1, 5 }, table.Select(conn).Select(r => r.Id).OrderBy(i => i));
            // Id 0 is still present, so inserting it again is expected to raise Sqlite3Exception.
            Assert.Throws<Sqlite3Exception>(() => table.Insert(conn, 0, 3));
        }

        /// <summary>
        /// With Ids 0, 1, 5 and 9 stored, arguments 1 and 2 are expected to give 1, 5 ascending and
        /// 9, 5 descending. Id 0 is left out in both orders, and only two rows come back.
        /// </summary>
        [Theory]
        [InlineData(true, new[] { 1, 5 })]
        [InlineData(false, new[] { 9, 5 })]
        public void Select_FromStart_WithLimit_InOrder(bool isAsc, int[] expected)
        {
            // Each Id is also stored as its own value.
            foreach (int id in new[] { 0, 1, 5, 9 }) table.Insert(conn, id, id);

            Assert.Equal(expected, table.Select(conn, 1, 2, isAsc).Select(r => r.Id));
            // This overload returns a reader instead of records, and walking it through
            // FromSqlite3Reader must give exactly the same Ids.
            using (Sqlite3Reader reader = table.Select(conn, 1, 2, isAsc, false))
            {
                foreach (int id in expected)
                {
                    Assert.True(reader.Read());
                    Assert.Equal(id, MetaTable.FromSqlite3Reader(reader).Id);
                }
                Assert.False(reader.Read());
            }
        }

        [Fact]
        public void Select_WithDisposeConnection_ReadsAllRows_ThenClosesTheConnection()
        {
            table.Insert(conn, 3, "x");
            // The second connection to the same file sees the row written through conn. Handing
            // this connection to the reader means that closing it leaves conn open for Dispose.
            var own = new Sqlite3Connection(file);
            using (Sqlite3Reader reader = table.Select(own, true))
            {
                Assert.True(reader.Read());
                Assert.Equal("x", (string)MetaTable.FromSqlite3Reader(reader).MetaValue);
                Assert.False(reader.Read());
            }
            // Disposing the reader is expected to have disposed own as well.
            Assert.Throws<ObjectDisposedException>(() => own.CreateStatement("select 1"));
        }
    }
}
