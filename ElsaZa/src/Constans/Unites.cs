/*
 * Handles units of measure in T_Unite: it adds units, lists the active ones and loads one unit by
 * id. Delete is soft and only sets active to 0, so the row stays readable by id.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;


namespace ElsaZa.Constans
{
    class Unites
    {
        int id;
        string unite;

        public int Id { get { return id; } }
        public string Unite { get { return unite; } }

        public Unites() { }

        public Unites(int id, string unite)
        {
            this.id = id;
            this.unite = unite;
        }

        public static Boolean Add(string unite)
        {
            SQLiteCommand command = new SQLiteCommand("insert into T_Unite (unite) values ( @unite)");
            command.Parameters.Add("@unite", DbType.String).Value = unite;
            // Returns whatever Connection.ExecuteQuery reports for the insert.
            return Connection.ExecuteQuery(command);
        }
        public Boolean Delete()
        {
            // The row is kept with active = 0, so getUnites no longer lists it but GetUniteWithID
            // still finds it.
            SQLiteCommand command = new SQLiteCommand("update T_Unite set active = 0  where id= @id");
            command.Parameters.Add("@id", DbType.Int32).Value = id;
            return Connection.ExecuteQuery(command);
        }

        public static DataTable getUnites()
        {
            // Leaves out id 1 along with inactive units.
            return Connection.AfichResult("select * from T_Unite where id<>1 and active=1 order by id desc");

        }

        public static Unites GetUniteWithID(int id)
        {
            DataTable t = Connection.AfichResult("select * from T_Unite where id =" + id);
            // The result is not checked for emptiness, so an unknown id makes Rows[0] throw
            // IndexOutOfRangeException.
            return new Unites(Convert.ToInt32(t.Rows[0][0]), t.Rows[0][1].ToString());
        }

    }
}
