/*
 * Checks the static Sqlite3Sql builders against exact strings: which parts are joined by commas,
 * which null or empty parts are dropped, and the spacing each builder emits. One theory covers the
 * limit and offset rule. A member-data theory passes each builder a missing table name, index name
 * or column list and expects an ArgumentException or a subclass.
 */
using System;
using System.Collections.Generic;
using Alteria.Sqlite;
using Xunit;

namespace Tests.AlteriaSqlite
{
    public class Sqlite3SqlTests
    {
        [Fact]
        public void Builders_PutCommas_AndLeaveOutEmptyParts()
        {
            // Null and empty constraint parts are dropped from the column definition, and so is a
            // null type, as the second case shows.
            Assert.Equal("id Int primary key", Sqlite3Sql.ColumnDef("id", "Int", "primary key", null, ""));
            Assert.Equal("v", Sqlite3Sql.ColumnDef("v", null));
            Assert.Equal("create table t(a Int,b)", Sqlite3Sql.CreateTable("t", "a Int", "b"));
            Assert.Equal("create table t(a)", Sqlite3Sql.CreateTable("t", "a"));
            Assert.Equal("create index i on t(a,b)", Sqlite3Sql.CreateIndex("i", "t", new[] { "a", "b" }));
            // These strings fix the exact spacing, such as no space before VALUES and a leading
            // space before delete, so any whitespace change in a builder fails here.
            Assert.Equal("insert into t(a,b)VALUES(?,?)", Sqlite3Sql.Insert("t", new[] { "a", "b" }));
            Assert.Equal("update t set a=?,b=? where id=?", Sqlite3Sql.Update("t", new[] { "a", "b" }, "id=?"));
            // An empty where clause drops the where keyword. Select behaves the same way for empty
            // columns, falling back to *.
            Assert.Equal("update t set a=?", Sqlite3Sql.Update("t", new[] { "a" }, ""));
            Assert.Equal(" delete from t where id=?", Sqlite3Sql.Delete("t", "id=?"));
            Assert.Equal(" delete from t", Sqlite3Sql.Delete("t", null));
            Assert.Equal("a, b", Sqlite3Sql.SelectHeading(new List<string> { "a", "b" }));
            // An empty heading list gives an empty string, while null is refused in BadArguments.
            Assert.Equal("", Sqlite3Sql.SelectHeading(new List<string>()));
            Assert.Equal("select * from t", Sqlite3Sql.Select("t"));
            Assert.Equal("select a from t where a=1", Sqlite3Sql.Select("t", "a", "a=1"));
            Assert.Equal("select * from t", Sqlite3Sql.Select("t", "", ""));
            Assert.Equal("select count(*) from t", Sqlite3Sql.SelectCount("t"));
        }

        /// <summary>
        /// An offset is written only after a limit, so an offset alone is dropped together with the
        /// limit clause.
        /// </summary>
        [Theory]
        [InlineData("10", "20", " order by id limit 10 offset 20")]
        [InlineData("10", null, " order by id limit 10")]
        [InlineData(null, "20", " order by id")]
        public void OrderByLimitOffset_UsesOffsetOnlyWithALimit(string limit, string offset, string expected)
        {
            Assert.Equal(expected, Sqlite3Sql.OrderByLimitOffset("id", limit, offset));
        }

        /// <summary>
        /// Each call is wrapped in an Action so that it runs inside ThrowsAny rather than while
        /// xUnit builds the theory data.
        /// </summary>
        public static IEnumerable<object[]> BadArguments()
        {
            var cols = new[] { "a" };
            yield return new object[] { (Action)(() => Sqlite3Sql.CreateTable("", cols)) };
            // A table with no column definitions is refused, just like an empty table name.
            yield return new object[] { (Action)(() => Sqlite3Sql.CreateTable("t")) };
            yield return new object[] { (Action)(() => Sqlite3Sql.CreateIndex("i", null, cols)) };
            yield return new object[] { (Action)(() => Sqlite3Sql.CreateIndex("", "t", cols)) };
            yield return new object[] { (Action)(() => Sqlite3Sql.CreateIndex("i", "t", null)) };
            yield return new object[] { (Action)(() => Sqlite3Sql.Insert(null, cols)) };
            // An empty column array is refused just like a null one.
            yield return new object[] { (Action)(() => Sqlite3Sql.Insert("t", new string[0])) };
            yield return new object[] { (Action)(() => Sqlite3Sql.Update("", cols, null)) };
            yield return new object[] { (Action)(() => Sqlite3Sql.Update("t", null, null)) };
            yield return new object[] { (Action)(() => Sqlite3Sql.Delete(null, "id=1")) };
            yield return new object[] { (Action)(() => Sqlite3Sql.SelectHeading(null)) };
            yield return new object[] { (Action)(() => Sqlite3Sql.Select("")) };
            yield return new object[] { (Action)(() => Sqlite3Sql.SelectCount(null)) };
        }

        [Theory]
        [MemberData(nameof(BadArguments))]
        public void Builders_RefuseMissingNamesAndColumns(Action build)
        {
            // ThrowsAny also accepts ArgumentNullException and other subclasses, so null and empty
            // inputs may raise different types.
            Assert.ThrowsAny<ArgumentException>(build);
        }
    }
}
