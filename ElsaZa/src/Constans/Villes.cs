/*
 * Finds or creates cities, and their country when needed, and returns the city id. IdVille matches
 * on the city name alone, then on the country name, and reads a new city's id back as the table's
 * highest.
 */
using System;
using System.Data;
using System.Data.SQLite;
using GestionDesStocks.Constans;

namespace ElsaZa.Constans
{
    /// <summary>
    /// City row of T_Villes, linked to its country by idPays.
    /// </summary>
    class Villes
    {
        private int id;
        private string ville;

        public int Id { get => id; }
        public string Ville { get => ville; }

        public Villes(int id, string ville)
        {
            this.id = id;
            this.ville = ville;
        }

        public static Villes getVilleWithID(int id)
        {
            var req = new SQLiteCommand("select id,nom from T_Villes where id = @id");
            req.Parameters.Add("@id", DbType.Int32).Value = id;
            DataTable dt = Connection.AfichResult(req);
            // Throws IndexOutOfRangeException when no city has this id.
            return new Villes(Convert.ToInt32(dt.Rows[0][0]), dt.Rows[0][1].ToString());
        }

        /// <summary>
        /// Id of the city found by name; a new city is added under the country found by name, or
        /// added to T_Pays first.
        /// </summary>
        public static int IdVille(string ville, string pays)
        {
            var req = new SQLiteCommand("select id from T_Villes where nom = @nom");
            req.Parameters.Add("@nom", DbType.String).Value = ville;
            DataTable dt = Connection.AfichResult(req);
            // A city found by name returns at once, whatever its idPays, so the pays argument is
            // not compared in that case.
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0]);
            }
            var reqPays = new SQLiteCommand("select id from T_Pays where pays = @pays");
            reqPays.Parameters.Add("@pays", DbType.String).Value = pays;
            DataTable dtPays = Connection.AfichResult(reqPays);
            if (dtPays.Rows.Count == 0)
            {
                Pays.Add(pays);
                // Runs the lookup again after Pays.Add, so that Rows[0] can give the country's id.
                dtPays = Connection.AfichResult(reqPays);
            }
            req = new SQLiteCommand("insert into T_Villes (nom,idPays) values(@nom, @idPays)");
            req.Parameters.Add("@nom", DbType.String).Value = ville;
            req.Parameters.Add("@idPays", DbType.Int32).Value = Convert.ToInt32(dtPays.Rows[0][0]);
            Connection.ExecuteQuery(req);
            // The new city's id is read back as the highest id in T_Villes.
            return Convert.ToInt32(Connection.AfichResult("select id from T_Villes order by id desc limit 1").Rows[0][0]);
        }
    }
}
