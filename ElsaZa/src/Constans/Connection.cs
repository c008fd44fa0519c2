using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;

namespace ElsaZa.Constans
{
    /// <summary>
    /// The program's SQLite database, one file in Gstock\db beside Imprimer's settings file. Each
    /// call opens its own connection and closes it.
    /// </summary>
    static class Connection
    {
        /// <summary>
        /// The folder Gstock lives in: the system drive's root on Windows, the user's home folder
        /// ($HOME, read each time) where the system folder is empty (Mono).
        /// </summary>
        public static string Root
        {
            get
            {
                string system = Environment.GetFolderPath(Environment.SpecialFolder.System);
                return system == "" ? Environment.GetEnvironmentVariable("HOME") : Path.GetPathRoot(system);
            }
        }

        /// <summary>
        /// Opens a written file in its viewer. Mono's shell start runs no viewer for a document, so
        /// there (empty system folder) it goes through xdg-open.
        /// </summary>
        public static void Ouvrir(string file)
        {
            if (Environment.GetFolderPath(Environment.SpecialFolder.System) == "")
                Process.Start("xdg-open", "\"" + file + "\"");
            else
                Process.Start(file);
        }

        public static string DbFile
        {
            get { return Path.Combine(Root, "Gstock", "db", "gstock.db"); }
        }

        private static SQLiteConnection Open()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DbFile));
            SQLiteConnection con = new SQLiteConnection("Data Source=" + DbFile);
            con.Open();
            return con;
        }

        public static bool ExecuteQuery(string query)
        {
            return ExecuteQuery(new SQLiteCommand(query));
        }

        public static bool ExecuteQuery(SQLiteCommand q)
        {
            try
            {
                using (SQLiteConnection con = Open())
                {
                    q.Connection = con;
                    q.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static DataTable AfichResult(string query)
        {
            return AfichResult(new SQLiteCommand(query));
        }

        public static DataTable AfichResult(SQLiteCommand q)
        {
            DataTable dt = new DataTable();
            using (SQLiteConnection con = Open())
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(q))
            {
                q.Connection = con;
                da.Fill(dt);
            }
            return dt;
        }
    }
}
