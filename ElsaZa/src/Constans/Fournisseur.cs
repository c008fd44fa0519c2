/*
 * Maps supplier rows of the SQLite table T_Fournisseur to objects and runs every insert, update,
 * delete and lookup against it through the Connection helper. Add is static and only writes a row.
 * Instances come from FournisseurWithID or the full constructor, and Update and Delete then act on
 * the row matching the held id. The static listing methods return raw DataTables, joined to
 * T_Villes, for display or selection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;


namespace ElsaZa.Constans
{
    /// <summary>
    /// Read-only snapshot of one supplier row; fields change only through the constructors or a
    /// successful call to Update.
    /// </summary>
    class Fournisseur
    {
        int id;
        string _nom, _prenom, _cin, _email, _tele, _tele2, _adresse;
        /// <summary>
        /// Id of a row in T_Villes; the listing queries join on it and show the city name instead.
        /// </summary>
        int _ville;
        string _site, _rs;
        /// <summary>
        /// Used as a flag: the filter queries read 0 as a plain supplier and 1 as an importer.
        /// </summary>
        int importateur;


        public int Id { get { return id; } }
        public string Nom { get { return _nom; } }
        public string Prenom { get { return _prenom; } }
        public string Email { get { return _email; } }
        public string Tele { get { return _tele; } }
        public string Tele2 { get { return _tele2; } }
        public string Adresse { get { return _adresse; } }
        public int Ville { get { return _ville; } }
        public string Site { get { return _site; } }
        public string RS { get { return _rs; } }

        /// <summary>
        /// Neither constructor assigns _cin, so Cin returns null on instances built here.
        /// </summary>
        public string Cin { get { return _cin; } }

        public int Importateur { get { return importateur; } }

        /// <summary>
        /// Inserts a new row without returning its id, so a caller that needs the object must load
        /// it again, e.g. through FournisseurWithID.
        /// </summary>
        public static void Add(string nom, string prenom, string tele, string tele2, string adresse, int ville, string email, string site, string rs, int importateur)
        {
            SQLiteCommand command = new SQLiteCommand("insert into T_Fournisseur (nom,prenom,tele,tele2,adresse,ville,email,site,rs,importateur) values(@nom, @prenom, @tele, @tele2, @adresse, @ville, @email, @site, @rs, @importateur)");
            command.Parameters.Add("@nom", DbType.String).Value = nom;
            command.Parameters.Add("@prenom", DbType.String).Value = prenom;
            command.Parameters.Add("@tele", DbType.String).Value = tele;
            command.Parameters.Add("@tele2", DbType.String).Value = tele2;
            command.Parameters.Add("@adresse", DbType.String).Value = adresse;
            command.Parameters.Add("@ville", DbType.Int32).Value = ville;
            command.Parameters.Add("@email", DbType.String).Value = email;
            command.Parameters.Add("@site", DbType.String).Value = site;
            command.Parameters.Add("@rs", DbType.String).Value = rs;
            command.Parameters.Add("@importateur", DbType.Int32).Value = importateur;
            Connection.ExecuteQuery(command);

        }


        public Fournisseur(int id, string nom, string prenom, string tele, string tele2, string adresse, int ville, string email, string site, string rs, int importateur)
        {
            this.id = id;
            _nom = nom;
            _prenom = prenom;
            _tele = tele;
            _tele2 = tele2;
            _adresse = adresse;
            _ville = ville;
            _email = email;
            _site = site;
            _rs = rs;
            this.importateur = importateur;
        }
        public Fournisseur()
        {

        }

        public void Update(string nom, string prenom, string tele, string tele2, string adresse, int ville, string email, string site, string rs, int importateur)
        {

            // The SET clause writes column RS, while Add writes rs; SQLite column names are
            // case-insensitive, so both reach the same column.
            SQLiteCommand command = new SQLiteCommand("update T_Fournisseur set nom = @nom ,prenom = @prenom, tele = @tele ,tele2 = @tele2 ,adresse = @adresse ,ville = @ville ,email = @email ,site = @site ,RS = @rs, importateur = @importateur  where id = @id");
            command.Parameters.Add("@nom", DbType.String).Value = nom;
            command.Parameters.Add("@prenom", DbType.String).Value = prenom;
            command.Parameters.Add("@tele", DbType.String).Value = tele;
            command.Parameters.Add("@tele2", DbType.String).Value = tele2;
            command.Parameters.Add("@adresse", DbType.String).Value = adresse;
            command.Parameters.Add("@ville", DbType.Int32).Value = ville;
            command.Parameters.Add("@email", DbType.String).Value = email;
            command.Parameters.Add("@site", DbType.String).Value = site;
            command.Parameters.Add("@rs", DbType.String).Value = rs;
            command.Parameters.Add("@id", DbType.Int32).Value = id;
            command.Parameters.Add("@importateur", DbType.Int32).Value = importateur;
            Connection.ExecuteQuery(command);
            // The cached fields are refreshed only after ExecuteQuery returns, so the object
            // mirrors what was just sent to the database.
            _nom = nom;
            _prenom = prenom;
            _tele = tele;
            _tele2 = tele2;
            _adresse = adresse;
            _ville = ville;
            _email = email;
            _site = site;
            _rs = rs;
            this.importateur = importateur;

        }

        public void Delete()
        {
            // The id is an int, so building the SQL by concatenation cannot inject text; an
            // instance from the empty constructor has id 0 and deletes only a row with id 0.
            string sql = "delete from T_Fournisseur where id=" + id;
            Connection.ExecuteQuery(sql);

        }

        public static DataTable AficherFournisseurs()
        {
            // The implicit inner join drops suppliers whose ville matches no T_Villes row, and it
            // returns the city name under the alias Ville; the newest ids come first.
            string sql = "select c.id, c.nom, c.prenom, c.tele, c.tele2, c.adresse, v.nom as Ville , c.email, c.site, c.RS, c.importateur " +
                "from T_Fournisseur c, T_Villes v where c.ville=v.id order by c.id desc";
            return Connection.AfichResult(sql);
        }

        public static Fournisseur FournisseurWithID(int id)
        {
            DataTable t = Connection.AfichResult("select * from T_Fournisseur where id=" + id);
            // When no row matches, the caller gets an empty object with Id 0 and null strings
            // rather than null.
            if (t.Rows.Count > 0)
            {
                // Reads columns by position, so it depends on the table's column order: index 3 is
                // skipped, and indexes 4 to 11 fill tele through importateur.
                return new Fournisseur(Convert.ToInt32(t.Rows[0][0]), t.Rows[0][1].ToString(), t.Rows[0][2].ToString(),
                t.Rows[0][4].ToString(), t.Rows[0][5].ToString(), t.Rows[0][6].ToString(), Convert.ToInt32(t.Rows[0][7]),
                t.Rows[0][8].ToString(), t.Rows[0][9].ToString(), t.Rows[0][10].ToString(),Convert.ToInt32(t.Rows[0][11]));
            }
            else
                return new Fournisseur();
        }

        public static DataTable FilirerFournisseurs()
        {
            // Builds a display name: e.g. RS '  ' with nom 'A' and prenom 'B' gives 'A B'; a NULL
            // RS does not equal '' and so yields NULL.
            string sql = "select c.id,CASE (Trim(c.RS)) WHEN '' THEN Trim(c.nom ||\" \"|| c.prenom) ELSE  c.RS END as frn from T_Fournisseur c, T_Villes v where c.ville=v.id AND importateur=0";
           
            DataTable foun = Connection.AfichResult(sql);
            // The id stays in the table so a selected row can still be matched to its supplier,
            // but it is marked MappingType.Hidden.
            foun.Columns[0].ColumnMapping = System.Data.MappingType.Hidden;
            return foun;
        }

        public static DataTable FilirerImportateurs()
        {
            // Same as FilirerFournisseurs except that it keeps importateur=1 rows.
            string sql = "select c.id,CASE (Trim(c.RS)) WHEN '' THEN Trim(c.nom ||\" \"|| c.prenom) ELSE  c.RS END as frn from T_Fournisseur c, T_Villes v where c.ville=v.id AND importateur=1";
            
            DataTable foun = Connection.AfichResult(sql);
            foun.Columns[0].ColumnMapping = System.Data.MappingType.Hidden;
            return foun;
        }

        public static Boolean checkCinISExist(string cin)
        {
          
                // A null cin is searched as ''; single quotes are doubled, so O'Neil is sent as
                // 'O''Neil'.
                String sql = "select * from T_Fournisseur where cin='" + (cin ?? "").Replace("'", "''") + "'";
                DataTable Dt = Connection.AfichResult(sql);
                if (Dt.Rows.Count > 0)
                    return true;
                return false;
        }
        public static Boolean checkEmailISExist(string email)
        {

            // Same escaping as checkCinISExist; the lookup is an exact match.
            String sql = "select * from T_Fournisseur where email='" + (email ?? "").Replace("'", "''") + "'";
            DataTable Dt = Connection.AfichResult(sql);
            if (Dt.Rows.Count > 0)
                return true;
            return false;
        }
    }
}
