/*
 * Opens or creates a SQLite file through Alteria.Sqlite and runs MetaTable calls on one
 * connection. It calls Delete and then Insert for three keys holding an integer, a text and a
 * long, updates one key, and prints every record and the count. The using block disposes the
 * connection at the end.
 */
using System;
using System.IO;
using Alteria.Sqlite;

namespace Example
{
    class Program
    {
        // Usage: AlteriaSqliteExample.exe [database file]; by default a file in the temp folder.
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "alteria-example.db");
            Console.WriteLine("database: " + file);
            MetaTable table = new MetaTable();
            using (Sqlite3Connection conn = new Sqlite3Connection(file))
            {
                table.Create(conn);
                table.Delete(conn, MetaTable.Version);
                table.Delete(conn, MetaTable.Model);
                table.Delete(conn, MetaTable.External);
                table.Insert(conn, MetaTable.Version, 1);
                table.Insert(conn, MetaTable.Model, "Alteria");
                // The L keeps the literal typed long; 5000000000 is above int's largest value,
                // 2147483647.
                table.Insert(conn, MetaTable.External, 5000000000L);
                table.Update(conn, MetaTable.Version, 2);

                foreach (MetaRecord rec in table.Select(conn))
                {
                    Console.WriteLine("{0} = {1}", rec.Id, Print(rec.MetaValue));
                }
                Console.WriteLine("count: {0}", table.SelectCount(conn));
            }
        }

        static string Print(Sqlite3Value value)
        {
            // Text values print in single quotes; any other value goes through the cast to long.
            if (value is Sqlite3TextValue) return "'" + (string)value + "'";
            return ((long)value).ToString();
        }
    }
}
