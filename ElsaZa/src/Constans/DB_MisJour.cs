/*
 * Creates and seeds the application's SQLite database, and also posts a fixed multipart form over
 * HTTP. create sends one CREATE TABLE IF NOT EXISTS statement per table through
 * Connection.ExecuteQuery, so running it again leaves existing tables and their rows alone. insert
 * fills those tables with starting rows, so it must run after create; it does no existence checks,
 * so a second call adds a second copy of every row. GetValues has nothing to do with the schema:
 * it returns the response body of a URL, or null after showing the error.
 */
using System;
using System.Windows.Forms;
using ElsaZa.Properties;
using System.Net;
using System.IO;
using GestionDesStocks.Constans;

namespace ElsaZa.Constans
{
    class DB_MisJour
    {
        /// <summary>
        /// These three values are copied from the application settings once, when the class is
        /// first initialised, so later changes to Settings.Default do not reach them.
        /// </summary>
        static int appVersion = Settings.Default.version;
        static int appBuild = Settings.Default.build;
        static int appCode = Settings.Default.code;

        // Créer les tables
        public static void create()
        {
            
         
            // Tables that have an active column default it to 1, which is why insert can leave it
            // out and still store active rows.
            Connection.ExecuteQuery(@"CREATE TABLE IF NOT EXISTS T_Pays (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      pays NVARCHAR(500) NULL,
                                      active INTEGER  DEFAULT (1) 
                                      )");
                // idPays is a plain integer with no FOREIGN KEY clause, so SQLite does not check
                // that the matching T_Pays row exists.
                Connection.ExecuteQuery(@"CREATE TABLE IF NOT EXISTS T_Villes (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      nom NVARCHAR(500) NULL,
                                      idPays INTEGER NULL,
                                      active INTEGER  DEFAULT (1) 
                                      )");
                // Every column except id accepts NULL. The invoice report reaches this table
                // through T_Bonde.idClt and reads only nom, prenom and RS.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Client (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      nom NVARCHAR(500) NULL,
                                      prenom NVARCHAR(500) NULL,
                                      cin NVARCHAR(500) NULL,
                                      tele NVARCHAR(500) NULL,
                                      tele2 NVARCHAR(500) NULL,
                                      adresse NVARCHAR(200) NULL,
                                      ville INTEGER NULL,
                                      email NVARCHAR(500) NULL,
                                      site NVARCHAR(500) NULL,
                                      RS NVARCHAR(500) NULL
                                      )");
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Fournisseur (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      nom NVARCHAR(500) NULL,
                                      prenom NVARCHAR(500) NULL,
                                      cin NVARCHAR(500) NULL,
                                      tele NVARCHAR(500) NULL,
                                      tele2 NVARCHAR(500) NULL,
                                      adresse NVARCHAR(200) NULL,
                                      ville INTEGER NULL,
                                      email NVARCHAR(500) NULL,
                                      site NVARCHAR(500) NULL,
                                      RS NVARCHAR(500) NULL,
                                      importateur INTEGER DEFAULT 0
                                      )");
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Unite (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      unite NVARCHAR(500) NULL,
                                      active INTEGER  DEFAULT (1) 
                                      )");
                // insert seeds 0, 10, 20 and 30 here. The invoice report divides the T_PrdCmd.tva
                // value by 100, so on that scale a value of 20 adds 20 percent.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Tva (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      tva REAL NULL,
                                      active INTEGER  DEFAULT (1) 
                                      )");
                // insert names eleven columns, so reference, idCate and proDate take their
                // defaults or NULL. idCate defaults to 1, which is the id the single seeded
                // T_Categories row gets on an empty table. The invoice report reads buyPrice to
                // price each delivered line at cost.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Produits (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      libelle NVARCHAR(500) NULL,
                                      disc NVARCHAR(500) NULL,
                                      qte REAL NULL,
                                      expDate DATE NULL,
                                      sellPrice REAL NULL,
                                      buyPrice REAL NULL,
                                      unite INTEGER NULL,
                                      idFr INTEGER NULL,
                                      idtva INTEGER NULL,
                                      active INTEGER NULL,
                                      dateSell DATE NULL,
                                      reference NVARCHAR(50) DEFAULT '',
                                      idCate INTEGER DEFAULT 1,
                                      idImp idImp INTEGER DEFAULT 0,
                                      proDate NVARCHAR(50) NULL
                                      )");
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_TypeDevise (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      devise NVARCHAR(500) NULL,
                                      active INTEGER DEFAULT (1) 
                                      )");
                // facturer has no default, so a row that leaves it out holds NULL rather than 0;
                // editable falls back to 0.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Commands (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      idClt INTEGER NULL,
                                      dateCmd DATE NULL,
                                      facturer INTEGER NULL,
                                      montant REAL NULL,
                                      sujet NVARCHAR(500) NULL,
                                      remarque NVARCHAR(1000) NULL,
                                      devise INTEGER NULL,
                                      editable INTEGER DEFAULT (0)
                                      )");
                // Each line stores its own price, tva, unite and produit next to idPrd. The
                // invoice report computes sale amounts from these stored values, not from the
                // product's current sellPrice.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_PrdCmd (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      idCmd INTEGER NULL,
                                      idPrd INTEGER NULL,
                                      Qte REAL NULL,
                                      price REAL NULL,
                                      tva INTEGER NULL,
                                      unite NVARCHAR(50) NULL,
                                      produit NVARCHAR(500) NULL
                                      )");
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Devies (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      idClt INTEGER NULL,
                                      dateDevie DATE NULL,
                                      sujet NVARCHAR(500) NULL,
                                      remarque NVARCHAR(1000) NULL,
                                      devise INTEGER NULL,
                                      etrecmd INTEGER NULL
                                      )");
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_PrdDevie (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      idDevie INTEGER NULL,
                                      idPrd INTEGER NULL,
                                      Qte REAL NULL,
                                      price REAL NULL,
                                      unite NVARCHAR(50) NULL,
                                      tva INTEGER NULL,
                                      produit NVARCHAR(500) NULL
                                      )");
                // facturer defaults to 0 here, unlike in T_Commands. The report joins b.idClt to
                // T_Client.id as an inner join, so a delivery note with a NULL or unmatched idClt
                // drops its invoices from the report.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Bonde (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      dateBonde DATE NULL,
                                      idCmd INTEGER ,
                                      sujet NVARCHAR(500),
                                      remarque NVARCHAR(200) NULL,
                                      idClt INTEGER,
                                      facturer INTEGER DEFAULT (0)
                                      )");
                // DATE is only an affinity in SQLite: the text is stored without any format check,
                // and the report's range filter compares it as text.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Factures (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      idBonde INTEGER NULL,
                                      dateFacture DATE ,
                                      montant REAL 
                                      )");
                // The report multiplies the line price by this qte, not by T_PrdCmd.Qte. For
                // example, price 50, qte 2 and tva 20 give 100 before tax and 120 with tax.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_BondePrd (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      idBonde INTEGER NULL,
                                      idPrdCmd INTEGER NULL ,
                                      qte REAL 
                                      )");
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_TypePayement (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      type NVARCHAR(500) NULL,
                                      active INTEGER DEFAULT (1)  
                                      )");
                // SQLite accepts the (500) size in INTEGER(500) and ignores it, so the column
                // still has integer affinity.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Payements (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      idFacture INTEGER NULL,
                                      datePayement DATE,
                                      typePayement INTEGER(500),
                                      price REAL NULL,
                                      remarque NVARCHAR(50) NULL
                                      )");
                // Apart from id, idF is the only column in this table declared NOT NULL, so an
                // insert that leaves it out fails.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Charges (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      idF INTEGER NOT NULL,
                                      titre NVARCHAR(500) NULL,
                                      dateCharge DATE,
                                      disc NVARCHAR(2000),
                                      prix REAL NULL
                                      )");
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_PhotoCharges (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      path NVARCHAR(1000) NULL,
                                      idCharge INTEGER 
                                      )");
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Benefice (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      dateBene DATE NULL,
                                      montant REAL,
                                      TypeB NVARCHAR(500)
                                      )");
                // insert writes one row here and leaves numrip, the four prifix columns and
                // remarque NULL. defaultdevise is 1, the id the seeded currency row gets on an
                // empty table.
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Parametre (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      nomsos NVARCHAR(500),
                                      numrip NVARCHAR(500),
                                      logo NVARCHAR(500),
                                      adresse NVARCHAR(500),
                                      email NVARCHAR(500),
                                      siteweb NVARCHAR(500),
                                      tele NVARCHAR(500),
                                      tele2 NVARCHAR(500),
                                      prifixdevie NVARCHAR(500),
                                      prifixcmd NVARCHAR(500),
                                      prifixbl NVARCHAR(500),
                                      prifixfacture NVARCHAR(500),
                                      remarque NVARCHAR(500),
                                      defaultdevise INTEGER
                                      )");
                Connection .ExecuteQuery (@"CREATE TABLE IF NOT EXISTS T_Capital (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      titre NVARCHAR(500) NULL,
                                      dateCapital DATE,
                                      prix REAL
                                      )");
                // This table declares no key, so rows are told apart only by SQLite's hidden rowid
                // and nothing stops several rows from being stored.
                Connection.ExecuteQuery(@"CREATE TABLE IF NOT EXISTS T_App (
                                      version INTEGER,
                                      build INTEGER,
                                      code INTEGER,
                                      dateUpdate DATE
                                      )");
                // The single category seeded by insert gets id 1 on an empty table, which matches
                // the idCate default in T_Produits.
                Connection.ExecuteQuery(@"CREATE TABLE IF NOT EXISTS T_Categories (
                                      id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                      title NVARCHAR(100),
                                      active INTEGER  DEFAULT (1) 
                                      )");

        }


        public static void UpdateDB()
        {

        }


        /// <summary>
        /// Assumes the tables are empty. Ids written as literals, such as idPays 1 or defaultdevise
        /// 1, only match the seeded rows when AUTOINCREMENT hands out 1 first.
        /// </summary>
        public static void insert ()
        {
            // Numbers are given as quoted strings, and SQLite's column affinity stores them as
            // numbers in REAL and INTEGER columns. Both dates use Parametre.dateFormat, the same
            // format the invoice report compares against as text. unite 1 and idtva 1 are the
            // first ids in T_Unite and T_Tva.
            Connection.ExecuteQuery("INSERT INTO T_Produits (libelle,disc,qte,expDate ,sellPrice,buyPrice ,unite ,idFr ,idtva ,active ,dateSell ) VALUES('Service', 'Service', '1', '" + DateTime.Today.ToString(Parametre.dateFormat) + "', '0', '0', '1', '0', '1', '1', '" + DateTime.Today.ToString(Parametre.dateFormat) + "')");
            Connection.ExecuteQuery("INSERT INTO T_TypeDevise (devise) VALUES('DH')");
            // The logo path is built from the application's base directory at the moment insert
            // runs, so an absolute path is stored. SQLite reads double-quoted values as string
            // literals when they match no column name.
            Connection.ExecuteQuery("INSERT INTO T_Parametre (nomsos,logo,adresse,email,siteweb,tele,tele2,defaultdevise) VALUES (\"example company\",\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", "gsLogo.JPG") + "\",\"1, Example Street\",\"contact@company.example\",\"www.company.example\",\"0600000000\",\"0600000000\",1)");
            Connection.ExecuteQuery("INSERT INTO T_Unite (unite) VALUES('Service')");
            Connection.ExecuteQuery("INSERT INTO T_Unite (unite) VALUES('Pièce')");
            // Seeded in this order, the rates get ids 1 to 4 on an empty table, so idtva 1 in the
            // product row above selects rate 0.
            Connection.ExecuteQuery("INSERT INTO T_Tva (tva) VALUES(0)");
            Connection.ExecuteQuery("INSERT INTO T_Tva (tva) VALUES(10)");
            Connection.ExecuteQuery("INSERT INTO T_Tva (tva) VALUES(20)");
            Connection.ExecuteQuery("INSERT INTO T_Tva (tva) VALUES(30)");
            Connection.ExecuteQuery("INSERT INTO T_Pays (pays) VALUES('Maroc')");
            Connection.ExecuteQuery("INSERT INTO T_Villes (nom,idPays) VALUES('Rabat',1)");
            Connection.ExecuteQuery("INSERT INTO T_Villes (nom,idPays) VALUES('Casa blanca',1)");
            Connection.ExecuteQuery("INSERT INTO T_Villes (nom,idPays) VALUES('Tanger',1)");
            Connection.ExecuteQuery("INSERT INTO T_Villes (nom,idPays) VALUES('Agadir',1)");
            Connection.ExecuteQuery("INSERT INTO T_TypePayement (type) VALUES('Cash')");
            Connection.ExecuteQuery("INSERT INTO T_App (version, build,code, dateUpdate) VALUES(1,1,2,'" + DateTime.Today.ToString(Parametre.dateFormat) + "')");
            Connection.ExecuteQuery("INSERT INTO T_Categories(title) VALUES('Default')");
        }
        // Get the request url content as a string
        public static string GetValues(string url)
        {
            // Any exception is shown in a message box and turned into a null return, so callers
            // must handle null. This includes the WebException that GetResponse throws for an
            // error HTTP status.
            try
            {
                // The cast throws for a URL whose scheme gives a request other than
                // HttpWebRequest, and the catch below reports that like any other failure.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                String boundary = "----SomeRandomText";
                request.Method = "POST";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.KeepAlive = true;
                request.Credentials = CredentialCache.DefaultCredentials;
                // The body is built in memory first so that its byte length is known and can be
                // set as ContentLength before the request stream opens.
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                System.IO.StreamWriter writer = new System.IO.StreamWriter(memStream);
                // The body is a line break and a delimiter, one form field, a second delimiter,
                // and finally the closing delimiter ending in two dashes; it is the same for every
                // URL.
                writer.Write("\r\n--" + boundary + "\r\n");
                writer.Write("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}",
                            "myFileDescription",
                            "A sample file description");

                writer.Write("\r\n--" + boundary + "\r\n");


                writer.Write("\r\n--" + boundary + "--\r\n");

                // StreamWriter buffers text, so without Flush memStream.Length would leave out the
                // buffered bytes and ContentLength would not match the body.
                writer.Flush();
                // ContentLength must be set before GetRequestStream is called, because
                // HttpWebRequest rejects the change once the stream is open.
                request.ContentLength = memStream.Length;

                //Write out our memory stream into the request stream
                using (Stream requestStream = request.GetRequestStream())
                {
                    // WriteTo copies the whole buffer whatever the stream's position is, so no
                    // rewind is needed after writing.
                    memStream.WriteTo(requestStream);
                }
                memStream.Close();
                //Get response stream and read output
                // Decoding uses StreamReader's default encoding, which is UTF-8 unless the body
                // starts with a byte order mark. Both are disposed, which frees the connection.
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(
                   response.GetResponseStream()))
                {
                return reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }
    }
}
