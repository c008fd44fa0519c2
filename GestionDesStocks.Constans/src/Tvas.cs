/*
 * Reads and writes rows of T_Tva, each an id and a double value. Delete only sets active to 0, so
 * getTvas hides those rows while GetTvaWithID still finds them by id.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using ElsaZa.Constans;

namespace GestionDesStocks.Constans
{
    class Tvas
    {
        private int id;
        private double tva;

        public int Id
        {
            get { return id; }
        }
        public double Tva
        {
            get { return tva; }
        }

        public Tvas()
        {

        }

        public Tvas(int id, double tva)
        {
            this.id = id;
            this.tva = tva;
        }

        /// <summary>
        /// The value goes in as text, exactly as the caller formats it.
        /// </summary>
        public static bool Add(string tva)
        {
            SQLiteCommand q = new SQLiteCommand("insert into T_Tva (tva) values ( @tva )");
            q.Parameters.Add("@tva", DbType.String).Value = tva;

            return Connection.ExecuteQuery(q);
        }
        /// <summary>
        /// This uses this object's id, so an instance made with the parameterless constructor
        /// targets id 0.
        /// </summary>
        public bool Delete()
        {
            SQLiteCommand q = new SQLiteCommand("update T_Tva set active = 0  where id = @id");
            q.Parameters.Add("@id", DbType.Int32).Value = id;

            return Connection.ExecuteQuery(q);
        }
        public static DataTable getTvas()
        {
            return Connection.AfichResult("select * from T_Tva where active=1 order by id desc");
        }
        public static Tvas GetTvaWithID(int id)
        {
            DataTable dt = Connection.AfichResult("select * from T_Tva where id ="+id+"");

            // Column 0 is read as the id and column 1 as the value, which relies on the table's
            // column order. An unknown id leaves Rows empty, and Rows[0] throws.
            return new Tvas(Convert.ToInt32(dt.Rows[0][0]), Convert.ToDouble(dt.Rows[0][1]));
        }
    }
}
