/*
 * Maps T_Client rows to Clients objects and lists them for display. Add also writes email and
 * site, but getClientWithId reads neither back, so a Clients object carries no email or site.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace ElsaZa.Constans
{
    /// <summary>
    /// Client row of T_Client; Ville holds the id of a T_Villes row.
    /// </summary>
    class Clients
    {
        private int id;
        private string rs, nom, prenom, adresse, tele, tele2;
        private int ville;

        public int Id { get => id; }
        public string RS { get => rs; }
        public string Nom { get => nom; }
        public string Prenom { get => prenom; }
        public string Adresse { get => adresse; }
        public int Ville { get => ville; }
        public string Tele { get => tele; }
        public string Tele2 { get => tele2; }

        public Clients() { }

        public Clients(int id, string rs, string nom, string prenom, string adresse, int ville, string tele, string tele2)
        {
            this.id = id;
            this.rs = rs;
            this.nom = nom;
            this.prenom = prenom;
            this.adresse = adresse;
            this.ville = ville;
            this.tele = tele;
            this.tele2 = tele2;
        }

        /// <summary>
        /// Parameters are bound by name, so their order here need not follow the column list.
        /// </summary>
        public static bool Add(string rs, string nom, string prenom, string tele, string tele2, string email, string site, string adresse, int ville)
        {
            var req = new SQLiteCommand("insert into T_Client (nom,prenom,tele,tele2,adresse,ville,email,site,RS) values(@nom, @prenom, @tele, @tele2, @adresse, @ville, @email, @site, @RS)");
            req.Parameters.Add("@nom", DbType.String).Value = nom;
            req.Parameters.Add("@prenom", DbType.String).Value = prenom;
            req.Parameters.Add("@tele", DbType.String).Value = tele;
            req.Parameters.Add("@tele2", DbType.String).Value = tele2;
            req.Parameters.Add("@adresse", DbType.String).Value = adresse;
            req.Parameters.Add("@ville", DbType.Int32).Value = ville;
            req.Parameters.Add("@email", DbType.String).Value = email;
            req.Parameters.Add("@site", DbType.String).Value = site;
            req.Parameters.Add("@RS", DbType.String).Value = rs;

            return Connection.ExecuteQuery(req);
        }

        public static Clients getClientWithId(int id)
        {
            var req = new SQLiteCommand("select id,RS,nom,prenom,adresse,ville,tele,tele2 from T_Client where id = @id");
            req.Parameters.Add("@id", DbType.Int32).Value = id;
            DataTable dt = Connection.AfichResult(req);
            // Throws IndexOutOfRangeException when no client has this id; Convert.ToInt32 of a
            // NULL ville throws InvalidCastException.
            return new Clients(Convert.ToInt32(dt.Rows[0][0]), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), dt.Rows[0][3].ToString(), dt.Rows[0][4].ToString(), Convert.ToInt32(dt.Rows[0][5]), dt.Rows[0][6].ToString(), dt.Rows[0][7].ToString());
        }

        /// <summary>
        /// id and display name: the company name (RS), or "nom prenom" when it is empty.
        /// </summary>
        public static DataTable ListClients()
        {
            // SQLite reads the double-quoted " " as a one-space string because no column has that
            // name. With nom A and an empty prenom, Trim gives A. A NULL RS does not equal '' and
            // falls to ELSE, giving NULL.
            return Connection.AfichResult("select id,CASE (RS) WHEN '' THEN Trim(nom ||\" \"|| prenom) ELSE RS END from T_Client order by id desc");
        }
    }
}
