/*
 * Wraps one string in a public writable field that the constructor sets.
 */
namespace GestionDesStocks.Constans
{
    class Queries
    {
        public string query;

        public Queries(string query)
        {
            this.query = query;
        }
    }
}
