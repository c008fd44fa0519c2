/*
 * Links stored path strings to a charge id in T_PhotoCharges. Instances only carry the values
 * given to the constructor, since their properties have getters only. The static methods work on
 * the table directly and pass back Connection's results: a bool for writes and a DataTable for the
 * listing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using ElsaZa.Constans;

namespace GestionDesStocks.Constans
{
    class PhotosCharge
    {
        int id;
        string path;
        int idCahrge;

        public PhotosCharge()
        { }

        public PhotosCharge (int id, string path, int idCahrge)
        {
            this.id = id;
            this.path = path;
            this.idCahrge = idCahrge;
        }

        public int Id
        {
            get{ return id; }
        }

        public string Path
        {
            get
            {
                return path;
            }
        }

        public int IdCahrge
    
        {
            get
            {
                return this.idCahrge;
            }
        }

        public static bool Add(string path, int idCharge)
        {
            SQLiteCommand q = new SQLiteCommand("insert into T_PhotoCharges (path,idCharge) values(@path, @idCharge)");
            q.Parameters.Add("@path", DbType.String).Value = path;
            q.Parameters.Add("@idCharge", DbType.Int32).Value = idCharge;

            return Connection.ExecuteQuery(q);
        }

        /// <summary>
        /// This deletes every photo row of that charge in one statement, not a single photo.
        /// </summary>
        public static bool DeleteWithIdCharge(int idCharg)
        {
            SQLiteCommand q = new SQLiteCommand("delete from T_PhotoCharges where idCharge= @idCharg");
            q.Parameters.Add("@idCharg", DbType.Int32).Value = idCharg;

            return Connection.ExecuteQuery(q);
        }

        public static DataTable ListPhotoWithIdCharge(int idCharge)
        {
            // This returns all columns of every row for the charge, in whatever order the database
            // yields them.
            return Connection.AfichResult("select * from T_PhotoCharges where idCharge="+idCharge);
        }
    }
}
