/*
 * Wraps one SQL string in a public, mutable field.
 */
namespace ElsaZa.Constans
{
    internal class Queries
    {
        public string query;
        public Queries(string query)
        {
            this.query = query;
        }
    }
}
