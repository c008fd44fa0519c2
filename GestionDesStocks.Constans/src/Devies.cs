/*
 * Stores, edits and queries quotes in the T_Devies table through the shared Connection helper, and
 * sums their line rows from T_PrdDevie into totals. Add writes a new quote with etrecmd 0 and a
 * currency id it takes from Parametre.GetPArametres().Defaultdevise, resolved through TypeDevise.
 * EtreCommande later sets that flag to 1, and IsCommande reads it. Instances come from a row read
 * by GetDevieWithID or GetLastDevie, and Update writes back to the row with the instance's id.
 * ListDevie and RecherchDevie return DataTables joined to T_Client, while TotalHT, TotalTVA and
 * TotalTTC sum the lines of one quote.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using ElsaZa.Constans;

namespace GestionDesStocks.Constans
{
    /// <summary>
    /// One quote row. Its fields are set only by the constructors, and Update changes the database
    /// without refreshing them.
    /// </summary>
    class Devies
    {
        private int id;
        private int idClt;
        private string date;
        private string sujet;
        private string remarque;
        private double montant;
        /// <summary>
        /// Currency id taken from column 5 when the object is built by GetDevieWithID or
        /// GetLastDevie; the three-argument and empty constructors leave it at 0.
        /// </summary>
        private int typeDevise;

        public int TypeDevise
        {
            get { return typeDevise; }
        }
        public double Montant
        {
            get { return montant; }
        }
        public string Sujet
        {
            get { return sujet; }
        }
        public string Remarque
        {
            get { return remarque; }
        }
        public int Id
        {
            get { return id; }
        }
        public int IdClt
        {
            get { return idClt; }
        }
        public string Date
        {
            get { return date; }
        }
        
        /// <summary>
        /// Returns ExecuteQuery's result, not the new id. The id can be read afterwards with lastId
        /// or GetLastDevie, which both take the highest id in the table.
        /// </summary>
        public static bool Add(int idClt, string date, string sujet, string remarque)
        {
            // etrecmd is fixed at 0, so every quote made here starts as not ordered until
            // EtreCommande runs.
            SQLiteCommand q = new SQLiteCommand("insert into T_Devies(idClt, dateDevie, sujet, remarque, devise, etrecmd) values(@idClt, @dateDevie, @sujet, @remarque, @devise, 0)");
            q.Parameters.Add("@idClt", DbType.Int32).Value = idClt;
            q.Parameters.Add("@dateDevie", DbType.String).Value = date;
            q.Parameters.Add("@sujet", DbType.String).Value = sujet;
            q.Parameters.Add("@remarque", DbType.String).Value = remarque;
            // Adds @idClt a second time with the same value.
            q.Parameters.Add("@idClt", DbType.Int32).Value = idClt;
            // Looks up the default currency to store its id; if that id has no row,
            // GetTypeDeviseWithID returns null and .Id throws.
            q.Parameters.Add("@devise", DbType.Int32).Value = GestionDesStocks.Constans.TypeDevise.GetTypeDeviseWithID(Parametre.GetPArametres().Defaultdevise).Id;
            return Connection.ExecuteQuery(q);
        }
        /// <summary>
        /// Changes only client, date, subject and remark on the row with this instance's id. The
        /// currency and etrecmd columns stay as they were, and this object's fields keep their old
        /// values.
        /// </summary>
        public bool Update(int idClt, string date, string sujet, string remarque)
        {
            SQLiteCommand q = new SQLiteCommand("update T_Devies set idClt = @idClt ,dateDevie = @date, sujet = @sujet ,remarque = @remarque where id = @id");
            q.Parameters.Add("@idClt", DbType.Int32).Value = idClt;
            q.Parameters.Add("@date", DbType.String).Value = date;
            q.Parameters.Add("@sujet", DbType.String).Value = sujet;
            q.Parameters.Add("@remarque", DbType.String).Value = remarque;
            q.Parameters.Add("@id", DbType.Int32).Value = this.id;
            return Connection.ExecuteQuery(q);
        }

        /// <summary>
        /// The argument order matches the positions GetDevieWithID and GetLastDevie read: id,
        /// client, date, subject, remark, currency.
        /// </summary>
        public Devies (int id, int idClt, string date, string sujet, string remarque, int devise)
        {
            this.id = id;
            this.idClt = idClt;
            this.date = date;
            this.sujet = sujet;
            this.remarque = remarque;
            this.typeDevise = devise;
        }

        /// <summary>
        /// Leaves sujet and remarque null and the currency id 0.
        /// </summary>
        public Devies(int id, int idClt, string date)
        {
            this.id = id;
            this.idClt = idClt;
            this.date = date;
        }
        public Devies() { }

        public static int lastId()//recuperer le dernier id
        {
            int id = 0;
            try
            {
                // An empty table gives no rows, and Rows[0] then throws IndexOutOfRangeException,
                // caught here so the result is 0.
                id = Convert.ToInt32(Connection.AfichResult("select id from T_Devies order by id desc limit 1").Rows[0][0]);
            }
            catch (IndexOutOfRangeException)
            { id = 0; }

            return id;
        }

        public static DataTable ListDevie()
        {
            // Clients with an empty company name (RS) show as "nom prenom". The last column is the
            // TTC total: each line adds qty*price plus its VAT, e.g. 2*50 at 20 gives 100+20=120.
            return Connection.AfichResult("select d.id,CASE (c.RS) WHEN '' THEN Trim(c.nom ||\" \"|| c.prenom) ELSE c.RS END,d.dateDevie,d.etrecmd,idClt,d.sujet,(select Sum(Qte*price+(Qte*price*tva/100)) from T_PrdDevie prd where prd.idDevie=d.id) from T_Devies d, T_Client c where d.idClt=c.id order by d.id desc");
        }
        /// <summary>
        /// Only the exact empty string takes the shortcut. A text of only spaces trims to "", and
        /// the pattern '%%' then matches every joined row. In SQLite, || with a NULL gives NULL, so
        /// a row where any joined column is NULL never matches.
        /// </summary>
        public static DataTable RecherchDevie(string txt)
        {
            if (txt == "")
            { return ListDevie(); }

            // Single quotes are doubled so the search text stays inside the SQL literal; the
            // fields are joined so one search matches any of them.
            return Connection.AfichResult("select  d.id,CASE (c.RS) WHEN '' THEN Trim(c.nom ||\" \"|| c.prenom) ELSE c.RS END,d.dateDevie,d.etrecmd,idClt,d.sujet,(select Sum(Qte*price+(Qte*price*tva/100)) from T_PrdDevie prd where prd.idDevie=d.id) from T_Devies d, T_Client c where d.idClt=c.id and d.id||c.nom||c.prenom||c.RS||d.sujet like '%" + txt.Trim().Replace("'", "''") + "%' order by d.id desc");
        }
        /// <summary>
        /// Compares dates as text, so both bounds must be in Parametre.dateFormat, and both ends
        /// are included. Returns the raw T_Devies columns with no client join, unlike ListDevie.
        /// </summary>
        public static DataTable RechercherWithDate(string date1, string date2)
        {
            SQLiteCommand q = new SQLiteCommand("select * from T_Devies where dateDevie >= @date1 and dateDevie <= @date2 order by id desc");
            q.Parameters.Add("@date1", DbType.String).Value = date1;
            q.Parameters.Add("@date2", DbType.String).Value = date2;
            return Connection.AfichResult(q);
        }

        /// <summary>
        /// Throws IndexOutOfRangeException when no row has this id. The object's id comes from the
        /// argument, and the other fields come from columns 1 to 5 by position.
        /// </summary>
        public static Devies GetDevieWithID(int id)
        {
            DataTable dt = Connection.AfichResult("select * from T_Devies where id=" + id + "");
            return new Devies(id, Convert.ToInt32(dt.Rows[0][1]), dt.Rows[0][2].ToString(), dt.Rows[0][3].ToString(), dt.Rows[0][4].ToString(), Convert.ToInt32(dt.Rows[0][5]));
        }

        public void EtreCommande()
        {
            // Marks the quote as turned into an order; IsCommande reads this flag.
            Connection.ExecuteQuery("update T_Devies set etrecmd = 1 where id=" + id + "");
        }
        /// <summary>
        /// Returns false both for a quote with etrecmd 0 and for an id that does not exist.
        /// </summary>
        public static bool IsCommande(int id)
        {
            DataTable dt = Connection.AfichResult("select * from T_Devies where etrecmd=1 and id=" + id + "");
            if(dt.Rows.Count>0)
            {
                return true;
            }
            return false;
            }
        /// <summary>
        /// Reads the quote with the highest id, by the same column positions as GetDevieWithID.
        /// Rows[0] throws when the table is empty.
        /// </summary>
        public static Devies GetLastDevie()
        {
            DataTable dt = Connection.AfichResult("select * from T_Devies order by id desc limit 1");
            return new Devies(Convert.ToInt32(dt.Rows[0][0]), Convert.ToInt32(dt.Rows[0][1]), dt.Rows[0][2].ToString(), dt.Rows[0][3].ToString(), dt.Rows[0][4].ToString(), Convert.ToInt32(dt.Rows[0][5]));
        }
        public static double TotalHT(int idDevie)
        {
            return Convert.ToDouble(Connection.AfichResult("select ifnull(Sum(Qte*price),0) from T_PrdDevie where idDevie="+idDevie+"").Rows[0][0]);
        }
        public static double TotalTTC(int idDevie)
        {
            // TTC per line is qty*price*(1+tva/100), e.g. 3*10 at 20 gives 36.
            return Convert.ToDouble(Connection.AfichResult("select ifnull(Sum(Qte*price+(Qte*price*tva/100)),0) from T_PrdDevie where idDevie=" + idDevie + "").Rows[0][0]);
        }
        /// <summary>
        /// VAT alone per line; for example, 2*50 at 20 gives 20. For the same lines TotalHT plus
        /// TotalTVA equals TotalTTC, as in 100 + 20 = 120.
        /// </summary>
        public static double TotalTVA(int idDevie)
        {
            return Convert.ToDouble(Connection.AfichResult("select ifnull(Sum(Qte*price*tva/100),0) from T_PrdDevie where idDevie=" + idDevie + "").Rows[0][0]);
        }
    }
}
