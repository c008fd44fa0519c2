/*
 * Keeps VAT rates in T_Tva and deletes them softly. Delete sets active to 0, getTvas lists only
 * active rows with the highest id first, and GetTvaWithID reads a row by id whatever its flag.
 */
using System.Data;
using System.Data.SQLite;

namespace ElsaZa.Constans
{
    internal class Tvas
    {
        private int id;
        private double tva;

        public int Id { get => id; }
        public double Tva { get => tva; }

        public Tvas()
        {
        }

        public Tvas(int id, double tva)
        {
            this.id = id;
            this.tva = tva;
        }

        public static bool Add(string tva)
        {
            SQLiteCommand cmd = new SQLiteCommand("insert into T_Tva (tva) values ( @tva )");
            // The rate is bound as text, so it is stored as the caller formatted it.
            cmd.Parameters.Add("@tva", DbType.String).Value = tva;
            return Connection.ExecuteQuery(cmd);
        }
        public bool Delete()
        {
            SQLiteCommand cmd = new SQLiteCommand("update T_Tva set active = 0  where id = @id");
            cmd.Parameters.Add("@id", DbType.Int32).Value = id;
            return Connection.ExecuteQuery(cmd);
        }
        public static DataTable getTvas()
        {
            return Connection.AfichResult("select * from T_Tva where active=1 order by id desc");
        }
        public static Tvas GetTvaWithID(int id)
        {
            DataTable dataTable = Connection.AfichResult("select * from T_Tva where id =" + id);
            // Takes column 0 as the id and column 1 as the rate; if no row matches, Rows[0]
            // throws.
            return new Tvas(System.Convert.ToInt32(dataTable.Rows[0][0]), System.Convert.ToDouble(dataTable.Rows[0][1]));
        }
    }
}
