/*
 * Stores and reads the product lines of a devie in the T_PrdDevie table. Add inserts one line and
 * ListPrdDevies returns every line for one devie id. RemovePrduitWithIdDevie deletes them all at
 * once.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SQLite;

namespace ElsaZa.Constans
{
    class PrdDevie
    {
        public static bool Add(int idDevie, int idPrd, double qte, double price,double tva, string discPrd,string unite)
        {
            var req = new SQLiteCommand("insert into T_PrdDevie (idDevie,idPrd,Qte,price,tva,produit,unite) values(@idDevie, @idPrd, @Qte, @price, @tva, @produit, @unite)");
            req.Parameters.Add("@idDevie", System.Data.DbType.Int32).Value = idDevie;
            req.Parameters.Add("@idPrd", System.Data.DbType.Int32).Value = idPrd;
            // double.ToString() follows the current culture, so under a comma-decimal culture 2.5
            // gives "2,5", and the Replace turns it into "2.5"; the value is stored as a string.
            req.Parameters.Add("@Qte", System.Data.DbType.String).Value = qte.ToString().Replace(',', '.');
            req.Parameters.Add("@price", System.Data.DbType.String).Value = price.ToString().Replace(',', '.');
            req.Parameters.Add("@tva", System.Data.DbType.String).Value = tva.ToString().Replace(',', '.');
            req.Parameters.Add("@produit", System.Data.DbType.String).Value = discPrd;
            req.Parameters.Add("@unite", System.Data.DbType.String).Value = unite;

            return Connection.ExecuteQuery(req);
        }

        /// <summary>
        /// Retourner la liste des produit d'un devie
        /// </summary>
        public static DataTable ListPrdDevies(int idDevie)
        {
            // The int id is joined into the SQL text and all columns of each matching row are
            // returned.
            return Connection.AfichResult("select * from T_PrdDevie where idDevie=" + idDevie);
        }

        public static bool RemovePrduitWithIdDevie(int idDevi)
        {
            // Deletes every product line carrying this devie id.
            var req = new SQLiteCommand("delete from T_PrdDevie where idDevie = @idDevi");
            req.Parameters.Add("@idDevi", System.Data.DbType.Int32).Value = idDevi;

            return Connection.ExecuteQuery(req);
        }
    }
}
