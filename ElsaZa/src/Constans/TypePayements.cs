/*
 * Manages payment types in T_TypePayement. Removal is soft: Delete sets active to 0, ListPayements
 * shows only active rows, and GetTypePayementWithID applies no active filter, so it still finds
 * deleted types.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SQLite;

namespace ElsaZa.Constans
{
    class TypePayements
    {
        private int id;
        private string typeP;

        /// <summary>
        /// Leaves id at 0 and typeP null, so Delete on such an instance targets id 0.
        /// </summary>
        public TypePayements() { }

        public TypePayements(int id, string type)
        {
            this.id = id;
            typeP = type;
        }
        public int Id { get => id;}
        public string TypeP { get => typeP;}

        public static bool Add(string type)
        {
            var req = new SQLiteCommand("insert into T_TypePayement (type) values ( @type )");
            req.Parameters.Add("@type", System.Data.DbType.String).Value = type;

            return Connection.ExecuteQuery(req);
        }

        public bool Delete()
        {
            var req = new SQLiteCommand("update T_TypePayement set active = 0  where id = @id");
            req.Parameters.Add("@id", System.Data.DbType.Int32).Value = id;

            return Connection.ExecuteQuery(req);
        }
        /// <summary>
        /// Get type payement with id
        /// </summary>
        public static TypePayements GetTypePayementWithID(int id)
        {
            var results = Connection.AfichResult("select * from T_TypePayement  where id =" + id);

            // Reads column 0 as the id and column 1 as the type from the first row; if no row
            // matches, Rows[0] throws.
            return new TypePayements(Convert.ToInt32(results.Rows[0][0]), results.Rows[0][1].ToString());
        }
        public static DataTable ListPayements()
        {
            // Higher ids come first, so the newest types lead the list.
            return Connection.AfichResult("select * from T_TypePayement where active=1 order by id desc");

        }
    }
}
