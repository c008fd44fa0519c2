/*
 * Stores and reads T_PhotoCharges rows, each linking a file path to a charge id, through static
 * helpers that pass SQL to Connection. Add and DeleteWithIdCharge return the bool that
 * Connection.ExecuteQuery gives back, and ListPhotoWithIdCharge returns a DataTable. Instances
 * only hold values that callers pass in, and the properties are read-only.
 */
using System.Data;
using System.Data.SQLite;

namespace ElsaZa.Constans
{
    internal class PhotosCharge
    {
        private int id;
        private string path;
        private int idCahrge;

        public PhotosCharge()
        {
        }

        public PhotosCharge(int id, string path, int idCahrge)
        {
            this.id = id;
            this.path = path;
            this.idCahrge = idCahrge;
        }

        public int Id { get => id;}
        public string Path { get => path;}
        public int IdCahrge { get => idCahrge;}

        public static bool Add(string path, int idCharge)
        {
            // Path and id are bound as parameters, so the path text is not spliced into the SQL
            // string.
            SQLiteCommand cmd = new SQLiteCommand("insert into T_PhotoCharges (path,idCharge) values(@path, @idCharge)");
            cmd.Parameters.Add("@path", DbType.String).Value = path;
            cmd.Parameters.Add("@idCharge", DbType.Int32).Value = idCharge;

            return Connection.ExecuteQuery(cmd);
        }
        public static bool DeleteWithIdCharge(int idCharg)
        {
            // Removes all photo rows of that charge in one statement.
            SQLiteCommand cmd = new SQLiteCommand("delete from T_PhotoCharges where idCharge= @idCharg");
            cmd.Parameters.Add("@idCharg", DbType.Int32).Value = idCharg;
            return Connection.ExecuteQuery(cmd);
        }
        public static DataTable ListPhotoWithIdCharge(int idCharge)
        {
            // Returns every column, so callers read fields by the table's own column order.
            return Connection.AfichResult("select * from T_PhotoCharges where idCharge=" + idCharge);
        }
    }
}
