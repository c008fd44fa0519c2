/*
 * Holds the company settings kept in T_Parametre: company details, four document prefixes, a
 * remark and a default currency id, plus two date format strings that other classes use to format
 * dates. GetPArametres builds an instance from a row read by column position. Update writes every
 * setting back to the row with the instance's id, then copies the new values into the object only
 * if the write succeeded. Add inserts a row without a remark or a default currency. Devies.Add
 * reads Defaultdevise through the parameterless GetPArametres to pick each new quote's currency.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using ElsaZa.Constans;

namespace GestionDesStocks.Constans
{
    /// <summary>
    /// The fields change only through Update. The parameterless constructor leaves every string
    /// null and both ids 0.
    /// </summary>
    class Parametre
    {
        private int id;
        /// <summary>
        /// Id of a T_TypeDevise row. Devies.Add resolves it through TypeDevise.GetTypeDeviseWithID
        /// and stores it on each new quote.
        /// </summary>
        private int defaultdevise;
        private string nomSosiete;
        private string logo;
        private string numRip;
        private string adresse;
        private string tele;
        private string tele2;
        private string email;
        private string site;
        /// <summary>
        /// The four prefix fields map to the columns prifixdevie, prifixcmd, prifixbl and
        /// prifixfacture, which GetPArametres reads at positions 9 to 12.
        /// </summary>
        private string prifixDevi;
        private string prifixCmd;
        private string prifixBl;
        private string prifixFacture;
        private string remarque;

        /// <summary>
        /// Dates are stored as yyyy-MM-dd text, so string comparison in SQL sorts them in date
        /// order, e.g. "2019-02-01" &lt; "2019-10-01".
        /// </summary>
        public static string dateFormat = "yyyy-MM-dd";
        /// <summary>
        /// Day first, so text in this form does not sort in date order the way dateFormat text
        /// does. Any value compared in SQL has to use dateFormat.
        /// </summary>
        public static string dateFormatFrancais = "dd/MM/yyyy";

        public int Defaultdevise
        {
            get { return defaultdevise; }          
        }
        
        public string Remarque
        {
            get { return remarque; }
        }
        public int Id
        {
            get { return id; }
        }
        public string NomSosiete
        {
            get { return nomSosiete; }
        }
        public string Logo
        {
            get { return logo; }
          
        }
        public string NumRip
        {
            get { return numRip; }
         
        }
        public string Adresse
        {
            get { return adresse; }
         
        }
        public string Tele
        {
            get { return tele; }
           
        }
        public string Tele2
        {
            get { return tele2; }         
        }
        public string Email
        {
            get { return email; }
         
        }
        public string Site
        {
            get { return site; }           
        }
        public string PrifixDevi
        {
            get { return prifixDevi; }    
        }
        public string PrifixCmd
        {
            get { return prifixCmd; }
          
        }
        public string PrifixBl
        {
            get { return prifixBl; }
            
        }
        public string PrifixFacture
        {
            get { return prifixFacture;}
        }

        public Parametre()
        {

        }

        /// <summary>
        /// The argument order follows the table columns as GetPArametres reads them: numRip comes
        /// before logo, and email and site come before the two phone numbers. This differs from the
        /// field order and from Add's parameter order, so swapped arguments of the same string type
        /// compile without error.
        /// </summary>
        public Parametre(int id,string nomSosiete, string numRip, string logo, string adresse, string email, string site, string tele, string tele2, string prifixDevi, string prifixCmd, string prifixBl, string prifixFacture,string remarque, int defaultdevise)
        {
            this.id = id;
            this.nomSosiete = nomSosiete;
            this.logo = logo;
            this.numRip = numRip;
            this.adresse = adresse;
            this.tele = tele;
            this.tele2 = tele2;
            this.email = email;
            this.site = site;
            this.prifixDevi = prifixDevi;
            this.prifixCmd = prifixCmd;
            this.prifixBl = prifixBl;
            this.prifixFacture = prifixFacture;
            this.remarque = remarque;
            this.defaultdevise = defaultdevise;
        }

        /// <summary>
        /// The parameter order differs from the constructor's: logo comes before numRip here, and
        /// the phones come before email and site. The result of ExecuteQuery is not returned.
        /// </summary>
        public static void Add(string nomSosiete, string logo, string numRip, string adresse, string tele, string tele2, string email, string site, string prifixDevi, string prifixCmd, string prifixBl, string prifixFacture)
        {
           // Remarque and defaultdevise are not inserted, so a new row gets whatever the table
           // gives them by default.
           SQLiteCommand q = new SQLiteCommand("insert into T_Parametre (nomsos,numrip,logo,adresse,email,siteweb,tele,tele2,prifixdevie,prifixcmd,prifixbl,prifixfacture) values (@nomsos, @numrip, @logo, @adresse, @email, @siteweb, @tele, @tele2, @prifixdevie, @prifixcmd, @prifixbl, @prifixfacture)");
            q.Parameters.Add("@nomsos", DbType.String).Value = nomSosiete;
            q.Parameters.Add("@numrip", DbType.String).Value = numRip;
            q.Parameters.Add("@logo", DbType.String).Value = logo;
            q.Parameters.Add("@adresse", DbType.String).Value = adresse;
            q.Parameters.Add("@email", DbType.String).Value = email;
            q.Parameters.Add("@siteweb", DbType.String).Value = site;
            q.Parameters.Add("@tele", DbType.String).Value = tele;
            q.Parameters.Add("@tele2", DbType.String).Value = tele2;

            q.Parameters.Add("@prifixdevie", DbType.String).Value = prifixDevi;
            q.Parameters.Add("@prifixcmd", DbType.String).Value = prifixCmd;
            q.Parameters.Add("@prifixbl", DbType.String).Value = prifixBl;
            q.Parameters.Add("@prifixfacture", DbType.String).Value = prifixFacture;


            Connection.ExecuteQuery(q);
        }
        
        /// <summary>
        /// Picks one row by its id, whereas the parameterless overload takes whichever row comes
        /// first.
        /// </summary>
        public static Parametre GetPArametres(int id)
        {
            // The id goes straight into the text; it is an int, so only a number can end up there.
            DataTable dt = Connection.AfichResult("select * from T_Parametre where id="+id);
            // Columns are read by position, so this relies on the table order id, nomsos, numrip,
            // logo, adresse, email, siteweb, tele, tele2, prefixes, remarque, defaultdevise.
            // Throws if no row matches the id.
            return new Parametre(Convert.ToInt32(dt.Rows[0][0]),dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), dt.Rows[0][3].ToString(), dt.Rows[0][4].ToString(), dt.Rows[0][5].ToString(), dt.Rows[0][6].ToString(), dt.Rows[0][7].ToString(), dt.Rows[0][8].ToString(), dt.Rows[0][9].ToString(), dt.Rows[0][10].ToString(), dt.Rows[0][11].ToString(), dt.Rows[0][12].ToString(), dt.Rows[0][13].ToString(),Convert.ToInt32(dt.Rows[0][14]));
        }

        /// <summary>
        /// Devies.Add calls this for every new quote to get the default currency id, so each quote
        /// creation reads the settings table once.
        /// </summary>
        public static Parametre GetPArametres()
        {
            DataTable dt = Connection.AfichResult("select * from T_Parametre");
            // Takes the first row returned, with no order given; with an empty table Rows[0]
            // throws.
            return new Parametre(Convert.ToInt32(dt.Rows[0][0]),dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), dt.Rows[0][3].ToString(), dt.Rows[0][4].ToString(), dt.Rows[0][5].ToString(), dt.Rows[0][6].ToString(), dt.Rows[0][7].ToString(), dt.Rows[0][8].ToString(), dt.Rows[0][9].ToString(), dt.Rows[0][10].ToString(), dt.Rows[0][11].ToString(), dt.Rows[0][12].ToString(), dt.Rows[0][13].ToString(), Convert.ToInt32(dt.Rows[0][14]));
        }

        /// <summary>
        /// Sets all fourteen settings on the row with this instance's id. A caller who wants to
        /// change one value must pass the current property values for the rest. An instance from
        /// the parameterless constructor targets id 0.
        /// </summary>
        public bool Update(string nomSosiete, string logo, string numRip, string adresse, string tele, string tele2, string email, string site, string prifixDevi, string prifixCmd, string prifixBl, string prifixFacture, string remarque, int defaultdevise)
        {
            // Unlike Add, this statement writes remarque and defaultdevise, so it is the only one
            // here that sets the default currency.
            SQLiteCommand q = new SQLiteCommand("update T_Parametre set nomsos = @nomsos,numrip = @numrip,logo = @logo,adresse = @adresse,email = @email,siteweb = @siteweb,tele = @tele,tele2 = @tele2,prifixdevie = @prifixdevie,prifixcmd = @prifixcmd,prifixbl = @prifixbl,prifixfacture = @prifixfacture,defaultdevise = @defaultdevise,remarque = @remarque where id= @id");
            q.Parameters.Add("@nomsos", DbType.String).Value = nomSosiete;
            q.Parameters.Add("@numrip", DbType.String).Value = numRip;
            q.Parameters.Add("@logo", DbType.String).Value = logo;
            q.Parameters.Add("@adresse", DbType.String).Value = adresse;
            q.Parameters.Add("@email", DbType.String).Value = email;
            q.Parameters.Add("@siteweb", DbType.String).Value = site;
            q.Parameters.Add("@tele", DbType.String).Value = tele;
            q.Parameters.Add("@tele2", DbType.String).Value = tele2;

            q.Parameters.Add("@prifixdevie", DbType.String).Value = prifixDevi;
            q.Parameters.Add("@prifixcmd", DbType.String).Value = prifixCmd;
            q.Parameters.Add("@prifixbl", DbType.String).Value = prifixBl;
            q.Parameters.Add("@prifixfacture", DbType.String).Value = prifixFacture;
            q.Parameters.Add("@defaultdevise", DbType.Int32).Value = defaultdevise;
            q.Parameters.Add("@remarque", DbType.String).Value = remarque;
            q.Parameters.Add("@id", DbType.Int32).Value = this.id;

            // The in-memory fields change only when the table was updated.
            if (!Connection.ExecuteQuery(q))
            {
                return false;
            }
            this.nomSosiete = nomSosiete;
            this.logo = logo;
            this.numRip = numRip;
            this.adresse = adresse;
            this.tele = tele;
            this.tele2 = tele2;
            this.email = email;
            this.site = site;
            this.prifixDevi = prifixDevi;
            this.prifixCmd = prifixCmd;
            this.prifixBl = prifixBl;
            this.prifixFacture = prifixFacture;
            this.remarque = remarque;
            this.defaultdevise = defaultdevise;

            return true;
        }
    }
}
