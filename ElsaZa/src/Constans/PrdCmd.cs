/*
 * Writes, lists and removes the product lines of an order; the Commandes and Bonde totals read
 * Qte, price and tva from these rows. Each line copies the product text and unit given by the
 * caller.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace ElsaZa.Constans
{
    /// <summary>
    /// Product lines of an order in T_PrdCmd, keyed by idCmd.
    /// </summary>
    class PrdCmd
    {
        public static bool Add(int idCmd, int idPrd, double qte, double price, double tva, string discPrd, string unite)
        {
            var req = new SQLiteCommand("insert into T_PrdCmd (idCmd,idPrd,Qte,price,tva,produit,unite) values(@idCmd, @idPrd, @Qte, @price, @tva, @produit, @unite)");
            req.Parameters.Add("@idCmd", DbType.Int32).Value = idCmd;
            req.Parameters.Add("@idPrd", DbType.Int32).Value = idPrd;
            // Qte, price and tva go in as text with dot decimals, so 0,5 under a comma culture
            // becomes 0.5.
            req.Parameters.Add("@Qte", DbType.String).Value = qte.ToString().Replace(',', '.');
            req.Parameters.Add("@price", DbType.String).Value = price.ToString().Replace(',', '.');
            req.Parameters.Add("@tva", DbType.String).Value = tva.ToString().Replace(',', '.');
            req.Parameters.Add("@produit", DbType.String).Value = discPrd;
            req.Parameters.Add("@unite", DbType.String).Value = unite;

            return Connection.ExecuteQuery(req);
        }

        public static DataTable ListPrdCmd(int idCmd)
        {
            // select * returns the columns in the table's own order.
            var req = new SQLiteCommand("select * from T_PrdCmd where idCmd = @idCmd");
            req.Parameters.Add("@idCmd", DbType.Int32).Value = idCmd;
            return Connection.AfichResult(req);
        }

        public static bool RemovePrduitWithIdCmd(int idCmd)
        {
            // Removes every line of this order at once; lines of other orders are not touched.
            var req = new SQLiteCommand("delete from T_PrdCmd where idCmd = @idCmd");
            req.Parameters.Add("@idCmd", DbType.Int32).Value = idCmd;

            return Connection.ExecuteQuery(req);
        }
    }
}
