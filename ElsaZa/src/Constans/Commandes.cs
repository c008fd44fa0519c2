/*
 * Creates, edits, lists and searches orders and totals their lines in T_PrdCmd, each call on its
 * own connection. Add starts an order with facturer and editable at 0 and the default currency.
 * Update works on an instance because it writes to this.id. NonEditable and Bonde.Facturer later
 * raise the flags.
 */
using System;
using System.Data;
using System.Data.SQLite;
using GestionDesStocks.Constans;

namespace ElsaZa.Constans
{
    /// <summary>
    /// Order row of T_Commands; its lines are in T_PrdCmd (PrdCmd). IsEditable is 1 once the order
    /// has a delivery note, and facturer is 1 once it is invoiced.
    /// </summary>
    class Commandes
    {
        private int id;
        private int idClt;
        private string date;
        private string sujet;
        private string remarque;
        private int typeDevise;
        private int isEditable;

        public int Id { get => id; }
        public int IdClt { get => idClt; }
        public string Date { get => date; }
        public string Sujet { get => sujet; }
        public string Remarque { get => remarque; }
        public int TypeDevise { get => typeDevise; }
        public int IsEditable { get => isEditable; }

        public Commandes() { }

        public Commandes(int id, int idClt, string date, string sujet, string remarque, int devise, int isEditable)
        {
            this.id = id;
            this.idClt = idClt;
            this.date = date;
            this.sujet = sujet;
            this.remarque = remarque;
            this.typeDevise = devise;
            this.isEditable = isEditable;
        }

        public static bool Add(int idClt, string date, string sujet, string remarque)
        {
            SQLiteCommand q = new SQLiteCommand("insert into T_Commands(idClt, dateCmd, facturer, sujet, remarque, devise, editable) values(@idClt, @dateCmd, 0, @sujet, @remarque, @devise, 0)");
            q.Parameters.Add("@idClt", DbType.Int32).Value = idClt;
            q.Parameters.Add("@dateCmd", DbType.String).Value = date;
            q.Parameters.Add("@sujet", DbType.String).Value = sujet;
            q.Parameters.Add("@remarque", DbType.String).Value = remarque;
            // devise stores the Id of the TypeDevise found for the default currency setting in
            // Parametre.
            q.Parameters.Add("@devise", DbType.Int32).Value = GestionDesStocks.Constans.TypeDevise.GetTypeDeviseWithID(Parametre.GetPArametres().Defaultdevise).Id;
            return Connection.ExecuteQuery(q);
        }

        /// <summary>
        /// Only client, date, subject and remark change; devise, editable and facturer keep their
        /// values. The row changed is the one whose id this object holds.
        /// </summary>
        public bool Update(int idClt, string date, string sujet, string remarque)
        {
            SQLiteCommand q = new SQLiteCommand("update T_Commands set idClt = @idClt ,dateCmd = @date, sujet = @sujet ,remarque = @remarque where id = @id");
            q.Parameters.Add("@idClt", DbType.Int32).Value = idClt;
            q.Parameters.Add("@date", DbType.String).Value = date;
            q.Parameters.Add("@sujet", DbType.String).Value = sujet;
            q.Parameters.Add("@remarque", DbType.String).Value = remarque;
            q.Parameters.Add("@id", DbType.Int32).Value = this.id;
            return Connection.ExecuteQuery(q);
        }

        /// <summary>
        /// Marks the order as having a delivery note (editable = 1); F_ListCmd then refuses to edit it.
        /// </summary>
        public static bool NonEditable(int idCmd)
        {
            SQLiteCommand q = new SQLiteCommand("update T_Commands set editable = 1 where id = @id");
            q.Parameters.Add("@id", DbType.Int32).Value = idCmd;
            return Connection.ExecuteQuery(q);
        }

        public static int lastId()
        {
            DataTable dt = Connection.AfichResult("select id from T_Commands order by id desc limit 1");
            // Returns the highest id, or 0 when there is no order.
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        public static Commandes GetCommadeWithId(int id)
        {
            var req = new SQLiteCommand("select id,idClt,dateCmd,sujet,remarque,devise,editable from T_Commands where id = @id");
            req.Parameters.Add("@id", DbType.Int32).Value = id;
            DataTable dt = Connection.AfichResult(req);
            // Throws IndexOutOfRangeException when no row matches, and InvalidCastException if
            // devise or editable is NULL; Add sets both.
            return new Commandes(Convert.ToInt32(dt.Rows[0][0]), Convert.ToInt32(dt.Rows[0][1]), dt.Rows[0][2].ToString(), dt.Rows[0][3].ToString(), dt.Rows[0][4].ToString(), Convert.ToInt32(dt.Rows[0][5]), Convert.ToInt32(dt.Rows[0][6]));
        }

        /// <summary>
        /// The trailing space lets callers append order by or and directly. ifnull turns a NULL
        /// facturer into 0, and the TTC subquery gives NULL for an order without lines.
        /// </summary>
        private const string list = "select c.id,CASE (t.RS) WHEN '' THEN Trim(t.nom ||\" \"|| t.prenom) ELSE t.RS END,ifnull(c.facturer,0),c.dateCmd,c.sujet,(select Sum(Qte*price+(Qte*price*tva/100)) from T_PrdCmd prd where prd.idCmd=c.id) from T_Commands c, T_Client t where c.idClt=t.id ";

        /// <summary>
        /// Columns: id, client, invoiced flag (0/1), date, subject, TTC amount; newest first.
        /// </summary>
        public static DataTable ListCommandes()
        {
            return Connection.AfichResult(list + "order by c.id desc");
        }

        public static DataTable RechercherCommade(string txt)
        {
            // Only the exact empty string shows the full list. A text of blanks trims to '', so
            // the pattern becomes %% and still matches every row whose concatenation is not NULL.
            if (txt == "")
            { return ListCommandes(); }

            // The search runs on id, nom, prenom, RS and sujet joined with no separator, so a
            // match can span fields: id 12 and nom Ben give 12Ben, which matches 2Be. A NULL in
            // any of them makes the whole string NULL, and the row never matches.
            SQLiteCommand q = new SQLiteCommand(list + "and c.id||t.nom||t.prenom||t.RS||c.sujet like @txt order by c.id desc");
            q.Parameters.Add("@txt", DbType.String).Value = "%" + txt.Trim() + "%";
            return Connection.AfichResult(q);
        }

        private static double Total(string sum, int idCmd)
        {
            var req = new SQLiteCommand("select " + sum + " from T_PrdCmd where idCmd = @idCmd");
            req.Parameters.Add("@idCmd", DbType.Int32).Value = idCmd;
            return Convert.ToDouble(Connection.AfichResult(req).Rows[0][0]);
        }
        public static double TotalHT(int idCmd)
        {
            return Total("Sum(Qte*price)", idCmd);
        }
        public static double TotalTTC(int idCmd)
        {
            // With Qte 3, price 10 and tva 20, the results are 30 HT, 6 TVA and 36 TTC.
            return Total("Sum(Qte*price+(Qte*price*tva/100))", idCmd);
        }
        public static double TotalTVA(int idCmd)
        {
            return Total("Sum(Qte*price*tva/100)", idCmd);
        }
    }
}
