using System;
using System.Globalization;
using System.Windows.Forms;
using ElsaZa.Constans;
using ElsaZa.Forms;

namespace ElsaZa
{
    static class Program
    {
        /// <summary>
        /// Séparateur décimal de la culture courante ; les montants saisis avec '.' sont convertis
        /// avec lui avant double.Parse.
        /// </summary>
        public static char CurentSeparatorDecimal;

        [STAThread]
        static void Main()
        {
            // create() n'ajoute que les tables manquantes ; les lignes par défaut ne sont insérées
            // qu'au premier démarrage, quand T_App (écrite par insert) est encore vide.
            DB_MisJour.create();
            if (Connection.AfichResult("select * from T_App").Rows.Count == 0)
            {
                DB_MisJour.insert();
            }
            CurentSeparatorDecimal = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new F_Menu());
        }
    }
}
