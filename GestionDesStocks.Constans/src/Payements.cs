/*
 * Records payments against invoices in T_Payements and reads back payment totals. Add writes one
 * row stamped with today's date as text in Parametre.dateFormat, and the readers query that same
 * text column. Most readers join invoices, T_Bonde and clients, so they count only payments whose
 * invoice links through a bonde to a client. The range and equality tests compare date text, so
 * they match only if every row uses the same format.
 */
using System;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using ElsaZa.Constans;

namespace GestionDesStocks.Constans
{
    class Payements
    {
        public static void Add(int idFac, int typePayement, double price, string remarque)
        {
            SQLiteCommand q = new SQLiteCommand("insert into T_Payements (idFacture,datePayement,typePayement,price,remarque) values(@idFacture, @datePayement, @typePayement, @price, @remarque)");
            q.Parameters.Add("@idFacture", DbType.Int32).Value = idFac;
            // The date has no time part, so every payment made on the same day shares one value,
            // which the per-day sums group on.
            q.Parameters.Add("@datePayement", DbType.String).Value = DateTime.Today.ToString(Parametre.dateFormat);
            q.Parameters.Add("@typePayement", DbType.Int32).Value = typePayement;
            // The price is stored as text with any comma turned into a dot, so a culture that
            // prints 12,5 stores "12.5".
            q.Parameters.Add("@price", DbType.String).Value = price.ToString().Replace(',', '.');
            q.Parameters.Add("@remarque", DbType.String).Value = remarque;

            Connection.ExecuteQuery(q);
        }
        public static double getTotaleDavance(int idFac)
        {
            // SUM over no rows yields one row holding NULL, which reads back as DBNull and prints
            // as "", so an invoice with no payments gives 0.
            DataTable dt = Connection.AfichResult("select sum(price) from T_Payements where idFacture="+idFac+"");
            if(dt.Rows[0][0].ToString() == "")
            {
                return 0;
            }
            return Convert.ToDouble(dt.Rows[0][0]);
                       
        }
        public static DataTable GetListPayementWithIdFact(int idFac)
        {
            return Connection.AfichResult("select * from T_Payements where idFacture=" + idFac + "");

        }

        public static DataTable DatePayementWithMontan()
        {
            // This returns one row per distinct payment date, oldest first, each with that day's
            // total.
            return Connection.AfichResult("select p.datePayement,sum(p.price) from T_Factures f, T_Client c,T_Bonde b, T_Payements p where f.idBonde=b.id and c.id=b.idClt and p.idFacture = f.id group by p.datePayement order by p.datePayement asc");
        }

        public static double VentAjouduit()
        {
            try
            {
                return Convert.ToDouble(Connection.AfichResult("select p.datePayement,sum(p.price) from T_Factures f, T_Client c,T_Bonde b, T_Payements p where f.idBonde=b.id and c.id=b.idClt and p.idFacture = f.id and p.datePayement = '" + DateTime.Today.ToString(Parametre.dateFormat) + "' order by p.datePayement asc").Rows[0][1]);
            }
            catch
            {
                return 0;
            }
        }

        public static double VentHier()
        {
            try
            {
                // This works the same as VentAjouduit, using the day before today.
                return Convert.ToDouble(Connection.AfichResult("select p.datePayement,sum(p.price) from T_Factures f, T_Client c,T_Bonde b, T_Payements p where f.idBonde=b.id and c.id=b.idClt and p.idFacture = f.id and p.datePayement = '" + DateTime.Today.AddDays(-1).ToString(Parametre.dateFormat) + "' order by p.datePayement asc").Rows[0][1]);
            }
            catch
            {
                return 0;
            }
        }
        public static DataTable DateFacturesWithMontan(DateTime datemin, DateTime datemax)
        {
            // Both bounds are inclusive, and the results come newest day first.
            return Connection.AfichResult("select p.datePayement,sum(p.price) from T_Factures f, T_Client c,T_Bonde b, T_Payements p where f.idBonde=b.id and p.idFacture = f.id and c.id=b.idClt and p.datePayement >='" + datemin.ToString(Parametre.dateFormat) + "' and p.datePayement <='" + datemax.ToString(Parametre.dateFormat) + "' group by p.datePayement order by p.datePayement desc");
        }
        public static DataTable MontantWithLastDate()
        {
            // Groups by year and month, so the same month of different years stays apart; the last
            // twelve months with payments come newest first, each labelled "01" to "12".
            return Connection.AfichResult("select strftime('%m',p.datePayement),sum(p.price) from T_Factures f, T_Client c,T_Bonde b, T_Payements p where f.idBonde=b.id and c.id=b.idClt and p.idFacture = f.id group by strftime('%Y-%m',p.datePayement) order by strftime('%Y-%m',p.datePayement) desc limit 12");
        }
    }
}
