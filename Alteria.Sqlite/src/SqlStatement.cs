/*
 * Holds typed bind values and column-to-value maps for Sqlite3Statement. Each BindParameter
 * subclass stores a placeholder index and a value, and its Bind passes both to the
 * Sqlite3Statement.Bind overload for that type, so the nullable variants pass null along
 * unchanged. Sqlite3ColumnValues wraps each added value in the Sqlite3Value subtype for its C#
 * type. Because it implements IEnumerable and has Add methods, it can be filled with
 * collection-initializer syntax.
 */
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;

namespace Alteria.Sqlite
{
    /// <summary>
    /// Lets a list of parameters be collected first and applied later to a prepared statement, with
    /// each subclass calling the Bind overload for its own type.
    /// </summary>
    internal abstract class BindParameter
    {
        public abstract void Bind(Sqlite3Statement stmt);
    }

    internal class IntBindParameter : BindParameter
    {
        int _idx;
        int _value;
        public IntBindParameter(int idx, int value)
        {
            _idx = idx;
            _value = value;
        }
        public override void Bind(Sqlite3Statement stmt)
        {
            stmt.Bind(_idx, _value);
        }
    }

    internal class IntOrNullBindParameter : BindParameter
    {
        int _idx;
        int? _value;
        public IntOrNullBindParameter(int idx, int? value)
        {
            _idx = idx;
            _value = value;
        }
        public override void Bind(Sqlite3Statement stmt)
        {
            stmt.Bind(_idx, _value);
        }
    }

    internal class LongOrNullBindParameter : BindParameter
    {
        int _idx;
        long? _value;
        public LongOrNullBindParameter(int idx, long? value)
        {
            _idx = idx;
            _value = value;
        }
        public override void Bind(Sqlite3Statement stmt)
        {
            stmt.Bind(_idx, _value);
        }
    }

    internal class DoubleBindParameter : BindParameter
    {
        int _idx;
        double _value;
        public DoubleBindParameter(int idx, double value)
        {
            _idx = idx;
            _value = value;
        }
        public override void Bind(Sqlite3Statement stmt)
        {
            stmt.Bind(_idx, _value);
        }
    }

    internal class DoubleOrNullBindParameter : BindParameter
    {
        int _idx;
        double? _value;
        public DoubleOrNullBindParameter(int idx, double? value)
        {
            _idx = idx;
            _value = value;
        }
        public override void Bind(Sqlite3Statement stmt)
        {
            stmt.Bind(_idx, _value);
        }
    }

    internal class TextBindParameter : BindParameter
    {
        int _idx;
        string _value;
        public TextBindParameter(int idx, string value)
        {
            _idx = idx;
            _value = value;
        }
        public override void Bind(Sqlite3Statement stmt)
        {
            stmt.Bind(_idx, _value);
        }
    }

    internal class BlobBindParameter : BindParameter
    {
        int _idx;
        byte[] _value;
        public BlobBindParameter(int idx, byte[] value)
        {
            _idx = idx;
            _value = value;
        }
        public override void Bind(Sqlite3Statement stmt)
        {
            stmt.Bind(_idx, _value);
        }
    }

    public class Sqlite3ColumnValues : IEnumerable<KeyValuePair<string, Sqlite3Value>>
    {
        /// <summary>
        /// Keyed by column name, and each name holds only one value.
        /// </summary>
        Dictionary<string, Sqlite3Value> _dict;

        public Sqlite3ColumnValues()
        {
            _dict = new Dictionary<string, Sqlite3Value>();
        }
        
        public void Add(string columnName, int value)
        {
            // Assigns through the indexer, so adding an existing column name replaces its value
            // instead of throwing.
            _dict[columnName] = new Sqlite3IntValue(value);
        }

        /// <summary>
        /// A bare null literal matches the int?, string and byte[] overloads equally, so it does
        /// not compile. Cast it to choose which kind of value is stored.
        /// </summary>
        public void Add(string columnName, int? value)
        {
            _dict[columnName] = new Sqlite3IntOrNullValue(value);
        }

        public void Add(string columnName, long value)
        {
            _dict[columnName] = new Sqlite3LongValue(value);
        }

        public void Add(string columnName, long? value)
        {
            _dict[columnName] = new Sqlite3LongOrNullValue(value);
        }

        public void Add(string columnName, double value)
        {
            _dict[columnName] = new Sqlite3DoubleValue(value);
        }

        public void Add(string columnName, double? value)
        {
            _dict[columnName] = new Sqlite3DoubleOrNullValue(value);
        }

        public void Add(string columnName, string value)
        {
            _dict[columnName] = new Sqlite3TextValue(value);
        }
        
        public void Add(string columnName, byte[] value)
        {
            _dict[columnName] = new Sqlite3BlobValue(value);
        }

        public IEnumerator<KeyValuePair<string, Sqlite3Value>> GetEnumerator()
        {
            // Pairs come out in Dictionary order, which is not guaranteed to match the order they
            // were added.
            return _dict.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _dict.GetEnumerator();
        }
    }
}
