/*
 * Reads and writes delivery notes and their lines through Connection, with one connection per
 * call. Add inserts a note with facturer 0. AddPrd needs that note's id, which lastId reads as the
 * highest id. Facturer later sets the flag on the note and on its order. The totals join each note
 * line to its order line, taking the quantity from T_BondePrd and the price and tva from T_PrdCmd.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace ElsaZa.Constans
{
    /// <summary>
    /// Delivery note of T_Bonde for one order; its lines in T_BondePrd hold the delivered quantity
    /// of a T_PrdCmd line, and its totals are on that quantity.
    /// </summary>
    class Bonde
    {
        private int id;
        private int idClt;
        private int idCmd;
        private string sujet;
        private string date;
        private string remarque;

        public int Id { get => id; }
        public int IdClt { get => idClt; }
        public int IdCmd { get => idCmd; }
        public string Sujet { get => sujet; }
        public string Date { get => date; }
        public string Remarque { get => remarque; }

        public Bonde() { }

        public Bonde(int id, int idClt, int idCmd, string sujet, string date, string remarque)
        {
            this.id = id;
            this.idClt = idClt;
            this.idCmd = idCmd;
            this.sujet = sujet;
            this.date = date;
            this.remarque = remarque;
        }

        public static bool Add(int idCmd, int idClt, string date, string sujet, string remarque)
        {
            var req = new SQLiteCommand("insert into T_Bonde (dateBonde,idCmd,sujet,remarque,idClt,facturer) values(@dateBonde, @idCmd, @sujet, @remarque, @idClt, 0)");
            req.Parameters.Add("@dateBonde", DbType.String).Value = date;
            req.Parameters.Add("@idCmd", DbType.Int32).Value = idCmd;
            req.Parameters.Add("@sujet", DbType.String).Value = sujet;
            req.Parameters.Add("@remarque", DbType.String).Value = remarque;
            req.Parameters.Add("@idClt", DbType.Int32).Value = idClt;
            return Connection.ExecuteQuery(req);
        }

        public static bool AddPrd(int idBonde, int idPrdCmd, double qte)
        {
            var req = new SQLiteCommand("insert into T_BondePrd (idBonde,idPrdCmd,qte) values(@idBonde, @idPrdCmd, @qte)");
            req.Parameters.Add("@idBonde", DbType.Int32).Value = idBonde;
            req.Parameters.Add("@idPrdCmd", DbType.Int32).Value = idPrdCmd;
            // The quantity is sent as text with a dot decimal, so 2,5 under a comma culture
            // becomes 2.5.
            req.Parameters.Add("@qte", DbType.String).Value = qte.ToString().Replace(',', '.');
            return Connection.ExecuteQuery(req);
        }

        /// <summary>
        /// Marks the note and its order as invoiced (facturer = 1).
        /// </summary>
        public static bool Facturer(int idBonde)
        {
            // One command holds both updates and binds @id once for both. The second update finds
            // the order through the note's idCmd, so a missing note changes no row in either
            // table.
            var req = new SQLiteCommand("update T_Bonde set facturer = 1 where id = @id; update T_Commands set facturer = 1 where id = (select idCmd from T_Bonde where id = @id)");
            req.Parameters.Add("@id", DbType.Int32).Value = idBonde;
            return Connection.ExecuteQuery(req);
        }

        /// <summary>
        /// Returns the highest id in the table, or 0 when it holds no note.
        /// </summary>
        public static int lastId()
        {
            DataTable dt = Connection.AfichResult("select id from T_Bonde order by id desc limit 1");
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        public static Bonde BondeWithId(int id)
        {
            var req = new SQLiteCommand("select id,idClt,idCmd,sujet,dateBonde,remarque from T_Bonde where id = @id");
            req.Parameters.Add("@id", DbType.Int32).Value = id;
            DataTable dt = Connection.AfichResult(req);
            // With no matching id, Rows[0] throws IndexOutOfRangeException. Columns are read in
            // the select's order, and dateBonde goes into Date.
            return new Bonde(Convert.ToInt32(dt.Rows[0][0]), Convert.ToInt32(dt.Rows[0][1]), Convert.ToInt32(dt.Rows[0][2]), dt.Rows[0][3].ToString(), dt.Rows[0][4].ToString(), dt.Rows[0][5].ToString());
        }

        private static double Total(string sum, int idBonde)
        {
            var req = new SQLiteCommand("select " + sum + " from T_BondePrd bp, T_PrdCmd pc where bp.idPrdCmd=pc.id and bp.idBonde = @idBonde");
            req.Parameters.Add("@idBonde", DbType.Int32).Value = idBonde;
            return Convert.ToDouble(Connection.AfichResult(req).Rows[0][0]);
        }
        public static double TotalHT(int idBonde)
        {
            return Total("Sum(bp.qte*pc.price)", idBonde);
        }
        public static double TotalTTC(int idBonde)
        {
            // For a line with qte 2, price 100 and tva 20, the results are 200 HT, 40 TVA and 240
            // TTC, so TotalTTC equals TotalHT plus TotalTVA.
            return Total("Sum(bp.qte*pc.price+(bp.qte*pc.price*pc.tva/100))", idBonde);
        }
        public static double TotalTVA(int idBonde)
        {
            return Total("Sum(bp.qte*pc.price*pc.tva/100)", idBonde);
        }
        /// <summary>
        /// Gives the same result as TotalTTC for the same note.
        /// </summary>
        public static double sommeBondeTTC(int idBonde)
        {
            return TotalTTC(idBonde);
        }
    }
}
