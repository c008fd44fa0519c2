/*
 * Builds SQL statement text for SQLite tables without touching a database: create table and index,
 * insert, update, delete, select and count. Each builder checks its required names, joins list
 * items with commas and returns a string. Identifiers and clauses are inserted verbatim, without
 * quoting. Insert and Update emit one ? placeholder per column, to be bound later in column order.
 * SelectHeading produces the column list that Select takes as heading. OrderByLimitOffset returns
 * text that starts with a space, so it can be appended directly to Select output.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Alteria.Sqlite
{
    public class Sqlite3Sql
    {
        /// <summary>
        /// Fragments with leading or trailing spaces are meant to sit between identifiers when
        /// concatenated; those without spaces, such as Values, rely on neighbouring parentheses
        /// instead.
        /// </summary>
        public const string CreateTablePrefix = "create table ";
        public const string IfNotExists = " if not exists ";
        public const string InsertInto = "insert into ";
        public const string Values = "VALUES" ;
        public const string UpdatePrefix = "update ";
        public const string Set = " set ";
        public const string Where = " where ";
        public const string DeleteFrom = " delete from " ;
        public const string SelectPrefix = "select ";
        public const string From = " from ";
        public const string OrderBy = " order by ";
        public const string Asc = " asc ";
        public const string Desc = " desc ";
        public const string Limit = " limit ";
        public const string Offset = " offset ";
        public const string CreateIndexPrefix   = "create index " ;
        public const string On = " on ";
        public const string OpenParentheses = "(";
        public const string CloseParentheses = ")" ;
        public const string Comma = ",";
        public const string QuestionMark = "?";
        public const string Whitespace = " ";

        /// <summary>
        /// Null or empty typeAffinity and constraint entries are skipped, so
        /// ColumnDef("id","INTEGER","PRIMARY KEY",null) gives "id INTEGER PRIMARY KEY".
        /// </summary>
        public static string ColumnDef(string columnName,string typeAffinity,params string[] constraints)
        {
            var sb = new StringBuilder();
            sb.Append( columnName);
            if(!String.IsNullOrEmpty(typeAffinity))
            {
                sb.Append( Whitespace);
                sb.Append( typeAffinity);
            }
            foreach(var s in constraints)
            {
                if(!String.IsNullOrEmpty(s))
                {
                    sb.Append( Whitespace);
                    sb.Append( s);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Joins the column definitions with commas: CreateTable("t","id INTEGER","name TEXT")
        /// gives "create table t(id INTEGER,name TEXT)". The emitted text never uses IfNotExists,
        /// so it fails on an existing table.
        /// </summary>
        public static string CreateTable( string tableName, params string[] columnDefs )
        {
            if(String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentException("tableName can not null or empty");
            }
            if(columnDefs==null || columnDefs.Length==0)
            {
                throw new ArgumentException("columnDefs can not null or zero length");
            }
            StringBuilder sb = new StringBuilder();
            sb.Append( CreateTablePrefix );
            sb.Append(tableName);
            sb.Append( OpenParentheses );
            // Appends all but the last item with a trailing comma, then the last one alone; this
            // relies on the length check above guaranteeing at least one item.
            for( int i=0;i<columnDefs.Length-1;i++)
            {
                sb.Append( columnDefs[i]);
                sb.Append( Comma );
            }
            sb.Append( columnDefs[ columnDefs.Length-1 ]);
            sb.Append( CloseParentheses );
            return sb.ToString();
        }

        /// <summary>
        /// Index "ix" on table "t" over columns a and b gives "create index ix on t(a,b)". The
        /// table name is checked before the index name.
        /// </summary>
        public static string CreateIndex( string indexName, string tableName, string[] columnDefs )
        {
            if(String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentException("tableName can not null or empty");
            }
            if(String.IsNullOrEmpty(indexName))
            {
                throw new ArgumentException("indexName can not null or empty");
            }
            if(columnDefs==null || columnDefs.Length==0)
            {
                throw new ArgumentException("columnDefs can not null or zero length");
            }
            StringBuilder sb = new StringBuilder();
            sb.Append( CreateIndexPrefix );
            sb.Append( indexName );
            sb.Append( On );
            sb.Append( tableName );
            sb.Append( OpenParentheses);
            for( int i=0;i<columnDefs.Length-1;i++)
            {
                sb.Append( columnDefs[i]);
                sb.Append( Comma );
            }
            sb.Append( columnDefs[ columnDefs.Length-1 ]);
            sb.Append( CloseParentheses );
            return sb.ToString();
        }




        /// <summary>
        /// For table "t" and columns a and b this gives "insert into t(a,b)VALUES(?,?)". There is
        /// no space before VALUES, which SQLite accepts after the closing parenthesis. The
        /// placeholder count always equals the column count.
        /// </summary>
        public static string Insert( string tableName, string[] columnNames )
        {
            if(String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentException("tableName can not null or empty");
            }
            if(columnNames==null || columnNames.Length==0)
            {
                throw new ArgumentException("column names can not null or zero length" );
            }
            StringBuilder sb = new StringBuilder();
            sb.Append( InsertInto);
            sb.Append(  tableName );
            sb.Append( OpenParentheses);
            for( int i=0;i<columnNames.Length-1;i++)
            {
                sb.Append( columnNames[i]);
                sb.Append( Comma );
            }
            sb.Append( columnNames[ columnNames.Length-1 ]);
            sb.Append( CloseParentheses );
            sb.Append(Values);
            sb.Append(OpenParentheses);
            for( int i=0;i<columnNames.Length-1;i++)
            {
                sb.Append(QuestionMark);
                sb.Append(Comma);
            }
            sb.Append(QuestionMark);
            sb.Append(CloseParentheses);
            return sb.ToString();
        }

        /// <summary>
        /// For table "t", columns a and b and where "id=?" this gives "update t set a=?,b=? where
        /// id=?". The set placeholders come first, so the where parameter is bound at index 3.
        /// </summary>
        public static string Update(string tableName, string[] columnNames, string whereClause )
        {
            if(String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentException("tableName can not null or empty");
            }
            if(columnNames==null || columnNames.Length==0)
            {
                throw new ArgumentException("column names can not null or zero length" );
            }
            StringBuilder sb = new StringBuilder();
            sb.Append( UpdatePrefix);
            sb.Append( tableName );
            sb.Append( Set);
            for( int i=0;i<columnNames.Length-1;i++)
            {
                sb.AppendFormat( "{0}=?,",columnNames[i]);
            }
            sb.AppendFormat( "{0}=?",columnNames[ columnNames.Length-1 ]);
            // An empty or null where clause leaves the statement unfiltered, so every row is
            // updated.
            if(!String.IsNullOrEmpty (whereClause))
            {
                sb.Append(Where);
                sb.Append( whereClause);
            }
            return sb.ToString();
        }


        /// <summary>
        /// Output starts with a space, as in " delete from t where id=?". As with Update, an empty
        /// where clause deletes every row.
        /// </summary>
        public static string Delete( string tableName, string whereClause )
        {
            if(String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentException("tableName can not null or empty");
            }
            StringBuilder sb = new StringBuilder();
            sb.Append( DeleteFrom );
            sb.Append( tableName );
            if(!String.IsNullOrEmpty (whereClause))
            {
                sb.Append( Where );
                sb.Append( whereClause );
            }
            return sb.ToString();
        }

        /// <summary>
        /// Turns ["a","b","c"] into "a, b, c". An empty list gives an empty string, which Select
        /// below turns into "*".
        /// </summary>
        public static string SelectHeading( List<string> columnNames )
        {
            if(columnNames == null)
            {
                throw new ArgumentNullException("columnNames can bot null");
            }
            StringBuilder sb = new StringBuilder();
            if(columnNames.Count>0)
            {
                sb.Append( columnNames[0]);
                for(int i=1;i<columnNames.Count;i++)
                {
                    sb.AppendFormat(", {0}",columnNames[i]);
                }
            }
            return sb.ToString();
        }

        public static string Select( string from )
        {
            if(String.IsNullOrEmpty(from))
            {
                throw new ArgumentException("tableName can not null or empty");
            }
            return String.Format("select * from {0}",from);
        }

        /// <summary>
        /// from is not checked here. Select("t","a, b","id&gt;?") gives "select a, b from t where
        /// id&gt;?". A null or empty heading falls back to "*".
        /// </summary>
        public static string Select( string from, string heading,string where)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(SelectPrefix);
            if(!String.IsNullOrEmpty(heading))
            {
                sb.Append(heading);
            }
            else
            {
                sb.Append( "*");
            }
            sb.Append( From);
            sb.Append( from);
            if(!String.IsNullOrEmpty(where))
            {
                sb.Append(Where);
                sb.Append(where);
            }
            return sb.ToString();
        }

        /// <summary>
        /// OrderByLimitOffset("id desc","10","20") gives " order by id desc limit 10 offset 20".
        /// The order by part is always emitted, even when orderBy is empty.
        /// </summary>
        public static string OrderByLimitOffset( string orderBy, string limit=null, string offset=null )
        {
            var sb = new StringBuilder();
            sb.Append( OrderBy );
            sb.Append( orderBy );
            if(!String.IsNullOrEmpty(limit) )
            {
                sb.Append( Limit );
                sb.Append( limit );
                // The offset is appended only inside the limit branch, since SQLite accepts OFFSET
                // only after LIMIT; an offset passed without a limit is dropped.
                if(!String.IsNullOrEmpty(offset))
                {
                    sb.Append(Offset);
                    sb.Append(offset);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Table "t" gives "select count(*) from t", whose single result column holds the row
        /// count.
        /// </summary>
        public static string SelectCount(string tableName)
        {
            if(String.IsNullOrEmpty(tableName))
            {
                throw new ArgumentException("tableName can not null or empty");
            }
            return String.Format("select count(*) from {0}",tableName);
        }
    }
}
