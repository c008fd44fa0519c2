/*
 * Serializable holder for a date, a string and a contract type; the two constants are the day
 * counts that Type_contrat is documented to hold, 30 or 365.
 */
using System;

namespace ElsaZa.Constans
{
    [Serializable]
    internal class Licence
    {
        public const int A30JOURS = 30;
        public const int AAN = 365;
        private DateTime dd;
        private string mm;
        private int type_contrat;
        public Licence(DateTime dd, string mm, int typC)
        {
            this.dd = dd;
            this.mm = mm;
            this.type_contrat = typC;
        }

        /// <summary>
        /// A30JOURS= 30 JOURS
        /// AAN= 1 AN
        /// </summary>
        public int Type_contrat { get => type_contrat; set => type_contrat = value; }
        public DateTime Dd { get => dd; set => dd = value; }
        public string Mm { get => mm; set => mm = value; }

        /// <summary>
        /// Leaves dd at the default DateTime, mm null and type_contrat zero until the properties
        /// are set.
        /// </summary>
        public Licence()
        {
        }
    }
}
