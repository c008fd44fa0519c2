/*
 * Holds a serializable record of a date, a string and an integer contract type, along with two
 * day-count constants. The constructors and read-write properties only store and return the
 * fields, with no checks.
 */
using System;

namespace GestionDesStocks.Constans
{
	/// <summary>
	/// Runtime serialization stores the private fields directly, not the properties.
	/// </summary>
	[Serializable()]
    class Licence
    {
        public const int A30JOURS= 30;
        public const int AAN = 365;

        private DateTime dd;
        private string mm;
        private int type_contrat;

        
        public Licence (DateTime dd, string mm, int typC)
        {
            this.dd = dd;
            this.mm = mm;
            this.type_contrat = typC;
        }

        public int Type_contrat
        {
            get
            {
                return type_contrat;
            }

            set
            {
                type_contrat = value;
            }
        }

        public DateTime Dd
        {
            get
            {
                return dd;
            }

            set
            {
                dd = value;
            }
        }

        public string Mm
        {
            get
            {
                return mm;
            }

            set
            {
                mm = value;
            }
        }

        /// <summary>
        /// This leaves dd at DateTime.MinValue, mm null and type_contrat 0 until the setters run.
        /// </summary>
        public Licence()
        {

        }
        
    }
}
