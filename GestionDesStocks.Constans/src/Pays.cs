/*
 * Manages country rows in T_Pays. Add inserts a name, Delete sets this instance's row to inactive,
 * getPays lists only active rows with the highest id first, and getPayWithId builds an instance
 * from any row by id, active or not.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using ElsaZa.Constans;

namespace GestionDesStocks.Constans
{
    class Pays
    {
        private int id;
        private string pay;

        public int Id
        {
            get { return id; }
        }
        public string Pay
        {
            get { return pay; }
        }

        public Pays()
        { }

        public Pays(int id, string pay)
        {
            this.id = id;
            this.pay = pay;
        }

        /// <summary>
        /// The active flag is not set here. Whether a new country shows in getPays depends on the
        /// table's default for that column.
        /// </summary>
        public static bool Add(string pays)
        {
            SQLiteCommand q = new SQLiteCommand("insert into T_Pays (pays) values (@pays)");
            q.Parameters.Add("@pays", DbType.String).Value = pays;

            return Connection.ExecuteQuery(q);
        }
        public bool Delete()
        {
            // Soft delete; getPayWithId still reads the row.
            SQLiteCommand q = new SQLiteCommand("update T_Pays set active = 0  where id= @id");
            q.Parameters.Add("@id", DbType.Int32).Value = id;

            return Connection.ExecuteQuery(q);
        }
        public static DataTable getPays()
        {
            return Connection.AfichResult("select * from T_Pays where active=1 order by id desc");
           
        }

        /// <summary>
        /// Reads by column position: 0 is the id and 1 is the name.
        /// </summary>
        public static Pays getPayWithId(int id)
        {
            DataTable dt = Connection.AfichResult("select * from T_Pays where id=" + id + "");

            // Throws when the id is not found.
            return new Pays(Convert.ToInt32(dt.Rows[0][0]), dt.Rows[0][1].ToString());
        }
    }
}
