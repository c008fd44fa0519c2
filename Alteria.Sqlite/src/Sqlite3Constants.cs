/*
 * Numeric codes and SQL keyword strings shared by the wrapper: Sqlite3DataType and Sqlite3Error
 * carry SQLite's own type and result code numbers, and Sqlite3ReturnCode re-exposes three of the
 * result codes as int constants.
 */
namespace Alteria.Sqlite
{
    public enum Sqlite3DataType
    {
        Integer = 1,
        Float = 2,
        Text = 3,
        Blob = 4,
        Null = 5,
        /// <summary>
        /// The SQLITE_ names are aliases with equal values, so ToString on a value may print either
        /// name.
        /// </summary>
        SQLITE_INTEGER = Integer,
        SQLITE_FLOAT = Float,
        SQLITE_TEXT = Text,
        SQLITE_BLOB = Blob,
        SQLITE_NULL = Null
    }

    /// <summary>
    /// The native result codes that Sqlite3Statement compares with.
    /// </summary>
    public static class Sqlite3ReturnCode
    {
        /// <summary>
        /// Derived from Sqlite3Error, so the constants and the enum stay equal if an enum value
        /// changes.
        /// </summary>
        public const int SQLITE_OK = (int)Sqlite3Error.Ok;
        public const int SQLITE_ROW = (int)Sqlite3Error.Row;
        public const int SQLITE_DONE = (int)Sqlite3Error.Done;
    }


    public enum Sqlite3Error
    {
        Ok = 0,
        Busy = 5,
        Locked = 6,
        Interrupt = 9,
        Row = 100,
        Done = 101,
    }


    public static class Sqlite3ColumnConstraint
    {
        public const string PrimaryKey = "primary key";
        public const string AutoIncrement = "autoincrement";
        public const string NotNull = "not null";
        public const string Unique = "unique";
    }

    public static class Sqlite3ColumnAffinity
    {
        public const string Int = "Int";
        public const string Real = "real";
        public const string Blob = "Blob";
        public const string Text = "text";
    }

}
