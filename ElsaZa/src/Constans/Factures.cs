/*
 * Stores invoices and lists them with their paid total, filtered into paid, unpaid and partly
 * paid. Each list wraps one query in the derived table l so that the conditions can use the alias
 * paye and the column montant.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace ElsaZa.Constans
{
    /// <summary>
    /// Invoice row of T_Factures for one delivery note; its payments are in T_Payements.
    /// </summary>
    class Factures
    {
        private int id;
        private int idBonde;
        private string dateFacture;

        public int Id { get => id; }
        public int IdBonde { get => idBonde; }
        public string DateFacture { get => dateFacture; }

        public Factures() { }

        public Factures(int id, int idBonde, string dateFacture)
        {
            this.id = id;
            this.idBonde = idBonde;
            this.dateFacture = dateFacture;
        }

        public static bool Add(int idBonde, string date, double montant)
        {
            var req = new SQLiteCommand("insert into T_Factures (idBonde,dateFacture,montant) values(@idBonde, @dateFacture, @montant)");
            req.Parameters.Add("@idBonde", DbType.Int32).Value = idBonde;
            req.Parameters.Add("@dateFacture", DbType.String).Value = date;
            // The amount is sent as text with a dot decimal, so 99,9 under a comma culture becomes
            // 99.9.
            req.Parameters.Add("@montant", DbType.String).Value = montant.ToString().Replace(',', '.');
            return Connection.ExecuteQuery(req);
        }

        public static Factures GetFacureWithID(int id)
        {
            var req = new SQLiteCommand("select id,idBonde,dateFacture from T_Factures where id = @id");
            req.Parameters.Add("@id", DbType.Int32).Value = id;
            DataTable dt = Connection.AfichResult(req);
            // Throws IndexOutOfRangeException when no invoice has this id.
            return new Factures(Convert.ToInt32(dt.Rows[0][0]), Convert.ToInt32(dt.Rows[0][1]), dt.Rows[0][2].ToString());
        }

        /// <summary>
        /// Columns: id, idBonde, client, date, amount, total paid (a real number in every row, so
        /// that no row loses its cents); newest first. The condition compares paye with amounts rounded to cents.
        /// </summary>
        private static DataTable List(string condition)
        {
            // Joins each invoice to its note and that note's client, so an invoice whose note or
            // client row is missing drops out of every list. condition is spliced into the where
            // text.
            return Connection.AfichResult("select * from (select f.id,f.idBonde,CASE (c.RS) WHEN '' THEN Trim(c.nom ||\" \"|| c.prenom) ELSE c.RS END,f.dateFacture,f.montant,cast(ifnull((select sum(p.price) from T_Payements p where p.idFacture=f.id),0) as real) paye from T_Factures f, T_Bonde b, T_Client c where f.idBonde=b.id and b.idClt=c.id) l where " + condition + " order by l.id desc");
        }

        public static DataTable ListFacture()
        {
            return List("1=1");
        }
        public static DataTable ListFacturePayes()
        {
            // Montant 100.004 with paye 100 rounds to 100.00 on both sides and counts as paid;
            // paye above montant also counts as paid.
            return List("round(paye,2) >= round(montant,2)");
        }
        public static DataTable ListFactureNonPayes()
        {
            // An invoice with montant 0 and no payment also meets the paid condition, so it shows
            // in both lists.
            return List("paye = 0");
        }
        public static DataTable ListFactureAvance()
        {
            return List("paye > 0 and round(paye,2) < round(montant,2)");
        }
    }
}
