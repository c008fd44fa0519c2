/*
 * Tests Sqlite3Connection against a temporary database file named by a Guid, so each test instance
 * uses its own file. The tests cover binding values and reading them back typed through a second
 * connection, scalar queries, whether a reader disposes its connection, and the Sqlite3Exception
 * raised when prepare, step or open fails.
 */
using System;
using System.IO;
using Alteria.Sqlite;
using Xunit;

namespace Tests.AlteriaSqlite
{
    public class ConnectionTests : IDisposable
    {
        readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        /// <summary>
        /// xUnit calls Dispose after each test, and File.Delete does not throw when the file was
        /// never created.
        /// </summary>
        public void Dispose() { File.Delete(file); }

        [Fact]
        public void FileDatabase_WritesBoundValues_AndReadsThemBackTyped()
        {
            using (var conn = new Sqlite3Connection(file))
            {
                conn.ExecuteNoQuery("create table t(i Int, l Int, d real, s text, b Blob, n Int)");
                using (Sqlite3Statement stmt = conn.CreateStatement("insert into t values(?,?,?,?,?,?)"))
                {
                    stmt.Bind(1, 7);
                    stmt.Bind(2, 5000000000L);
                    stmt.Bind(3, 2.5);
                    stmt.Bind(4, "Désignation");
                    stmt.Bind(5, new byte[] { 1, 2, 3 });
                    // Bind with only an index stores null in column 6, which the reads below
                    // expect back as null from every nullable getter.
                    stmt.Bind(6);
                    // A single insert finishes in one step, so the step returns SQLITE_DONE rather
                    // than a row.
                    Assert.Equal(Sqlite3ReturnCode.SQLITE_DONE, stmt.Step());
                }
            }
            // A new connection reads what the first one wrote to the file.
            using (var conn = new Sqlite3Connection(file))
            using (Sqlite3Reader r = conn.ExecuteQuery("select * from t where i = ? and s = ?",
                new Sqlite3Value[] { new Sqlite3IntValue(7), new Sqlite3TextValue("Désignation") }))
            {
                Assert.True(r.Read());
                Assert.Equal(7, r.GetIntColumn(0));
                Assert.Equal(5000000000L, r.GetLongColumn(1));
                Assert.Equal(2.5, r.GetDoubleColumn(2));
                Assert.Equal("Désignation", r.GetTextColumn(3));
                Assert.Equal(new byte[] { 1, 2, 3 }, r.GetBlobColumn(4));
                Assert.Null(r.GetIntOrNullColumn(5));
                Assert.Null(r.GetLongOrNullColumn(5));
                Assert.Null(r.GetDoubleOrNullColumn(5));
                Assert.Null(r.GetTextColumn(5));
                Assert.Null(r.GetColumn(5));
                // GetColumn returns an object typed by the stored value: a boxed long at index 1,
                // a double at index 2, and a Sqlite3BlobValue wrapper for the blob.
                Assert.Equal(5000000000L, (long)r.GetColumn(1));
                Assert.Equal(2.5, (double)r.GetColumn(2));
                Assert.Equal(new byte[] { 1, 2, 3 }, ((Sqlite3BlobValue)r.GetColumn(4)).Value);
                Assert.False(r.Read());
            }
        }

        [Fact]
        public void ExecuteScalar_GivesFirstColumnOfFirstRow_OrNull()
        {
            using (var conn = new Sqlite3Connection(file))
            {
                conn.ExecuteNoQuery("create table t(a)");
                Assert.Null(conn.ExecuteScalar("select a from t", null));
                // The inner scalar of "select null" is null, so null becomes the single parameter
                // and "? is null" yields 1.
                Assert.Equal(1, (int)conn.ExecuteScalar("select ? is null", new[] { conn.ExecuteScalar("select null", null) }));
                conn.ExecuteNoQuery("insert into t values(4)");
                conn.ExecuteNoQuery("insert into t values(9)");
                // 4 + 9 + the bound 0 gives 13, and the unboxing cast to int requires that an int
                // comes back.
                Assert.Equal(13, (int)conn.ExecuteScalar("select sum(a) + ? from t", new Sqlite3Value[] { new Sqlite3IntValue(0) }));
                // With two rows, only the first row of the ordering, 4, is returned.
                Assert.Equal(4, (int)conn.ExecuteScalar("select a from t order by a", null));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Reader_DisposesTheConnection_OnlyWhenAskedTo(bool disposeConnection)
        {
            var conn = new Sqlite3Connection(file);
            using (Sqlite3Reader r = conn.ExecuteQuery("select 1", null, disposeConnection))
            {
                Assert.True(r.Read());
            }
            if (disposeConnection)
            {
                // Once the reader owned and disposed the connection, any later use is expected to
                // throw ObjectDisposedException.
                Assert.Throws<ObjectDisposedException>(() => conn.CreateStatement("select 1"));
            }
            else
            {
                Assert.Equal(1, (int)conn.ExecuteScalar("select 1", null));
                conn.Dispose();
            }
        }

        /// <summary>
        /// The first case fails at prepare because the table is missing. The second fails at step
        /// because the unique column already holds 1.
        /// </summary>
        [Theory]
        [InlineData("select * from missing", "sqlite3_prepare16_v2")]
        [InlineData("insert into t values(1)", "step")]
        public void SqliteError_RaisesSqlite3Exception_WithItsSql(string sql, string op)
        {
            using (var conn = new Sqlite3Connection(file))
            {
                conn.ExecuteNoQuery("create table t(a Int unique)");
                conn.ExecuteNoQuery("insert into t values(1)");
                var e = Assert.Throws<Sqlite3Exception>(() => conn.ExecuteNoQuery(sql));
                Assert.Equal(sql, e.Sql);
                Assert.Equal(op, e.Operation);
                Assert.NotEqual(Sqlite3ReturnCode.SQLITE_OK, e.ReturnCode);
            }
        }

        [Fact]
        public void Open_ADirectory_RaisesSqlite3Exception()
        {
            var e = Assert.Throws<Sqlite3Exception>(() => new Sqlite3Connection(Path.GetTempPath()));
            // For a failed open, the exception's Sql property carries the path that was passed to
            // the constructor.
            Assert.Equal(Path.GetTempPath(), e.Sql);
        }
    }
}
