/*
 * Manages currency rows in T_TypeDevise. Add inserts a name, Delete sets this instance's row to
 * inactive, and getDevises lists active rows with the highest id first. GetTypeDeviseWithID
 * returns an instance for any id, active or not, or null when none matches. Devies.Add uses it to
 * turn Parametre's default currency id into the id it stores.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using ElsaZa.Constans;

namespace GestionDesStocks.Constans
{
    class TypeDevise
    {
        private int id;
        /// <summary>
        /// Starts as "" so an object from the parameterless constructor has an empty name rather
        /// than null.
        /// </summary>
        private string devise = "";

        public int Id
        {
            get { return id; }
        }
        public string Devise
        {
            get { return devise; }
        }

        public TypeDevise()
        { }

        public TypeDevise(int id, string devise)
        {
            this.id = id;
            this.devise = devise;
        }

        /// <summary>
        /// The active flag is not set, so whether the row appears in getDevises depends on the
        /// table default. The new id is not returned.
        /// </summary>
        public static bool Add(string devise)
        {
            SQLiteCommand q = new SQLiteCommand("insert into T_TypeDevise (devise) values (@devise)");
            q.Parameters.Add("@devise", DbType.String).Value = devise;

            return Connection.ExecuteQuery(q);
        }
        public bool Delete()
        {
            // Soft delete: the row stays so older records that point at this id still resolve.
            SQLiteCommand q = new SQLiteCommand("update T_TypeDevise set active = 0 where id= @id");
            q.Parameters.Add("@id", DbType.Int32).Value = id;

            return Connection.ExecuteQuery(q);
        }
        public static DataTable getDevises()
        {
            return Connection.AfichResult("select * from T_TypeDevise where active=1 order by id desc");
        }

        public static TypeDevise GetTypeDeviseWithID(int id)
        {
            // Still finds inactive rows, so documents keep showing a removed currency. Returns
            // null when nothing matches.
            DataTable dt = Connection.AfichResult("select * from T_TypeDevise where id =" + id + "");

            if (dt.Rows.Count > 0)
            {
               // Column 0 is read as the id and column 1 as the currency name.
               return new TypeDevise(Convert.ToInt32(dt.Rows[0][0]), dt.Rows[0][1].ToString());
            }
            return null;
        }
    }
}
