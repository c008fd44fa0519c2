/*
 * Each Add inserts one row through Connection.ExecuteQuery, which opens and closes its own
 * connection and returns false instead of throwing on failure.
 */
using System;
using System.Data;
using System.Data.SQLite;
using GestionDesStocks.Constans;

namespace ElsaZa.Constans
{
    /// <summary>
    /// Bookings of T_Benefice, dated today.
    /// </summary>
    class Benefice
    {
        public static bool Add(double montant, string type)
        {
            var req = new SQLiteCommand("insert into T_Benefice (dateBene,montant,TypeB) values(@dateBene, @montant, @TypeB)");
            req.Parameters.Add("@dateBene", DbType.String).Value = DateTime.Today.ToString(Parametre.dateFormat);
            // double.ToString follows the current culture, so 12,5 under a comma culture is stored
            // as 12.5.
            req.Parameters.Add("@montant", DbType.String).Value = montant.ToString().Replace(',', '.');
            req.Parameters.Add("@TypeB", DbType.String).Value = type;
            return Connection.ExecuteQuery(req);
        }
    }
}
