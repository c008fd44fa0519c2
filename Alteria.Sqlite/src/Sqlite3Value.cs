/*
 * Wraps one CLR value for binding into a statement. Each subclass fixes DataType and Nullable
 * through the base constructor and, in Bind, hands its typed field to stmt.Bind, so the field's
 * static type decides which overload the compiler picks. The base class's explicit conversions
 * read values back by testing the runtime subclass with as, throwing InvalidCastException when
 * none fits.
 */
using System;

namespace Alteria.Sqlite
{
    public abstract class Sqlite3Value
    {
        /// <summary>
        /// Each subclass passes its own typed field, so callers can bind any wrapper without
        /// knowing its CLR type.
        /// </summary>
        internal abstract void Bind(Sqlite3Statement stmt, int idx);

        #region 转换运算符
        /// <summary>
        /// Accepts Sqlite3IntValue, or Sqlite3LongValue within int range: 42L gives 42, while
        /// 3000000000L throws. A null argument or the OrNull wrappers fall through to
        /// InvalidCastException even when they hold a value.
        /// </summary>
        public static explicit operator int(Sqlite3Value value)
        {
            var intValue = value as Sqlite3IntValue;
            if (intValue != null)
            {
                return intValue.Value;
            }
            var longValue = value as Sqlite3LongValue;
            if (longValue != null)
            {
                if (longValue.Value <= Int32.MaxValue && longValue.Value >= Int32.MinValue)
                {
                    return (int)(longValue.Value);
                }
                throw new InvalidCastException();
            }
            throw new InvalidCastException();
        }
        /// <summary>
        /// Only Sqlite3LongValue converts; Sqlite3IntValue and every other subclass, or a null
        /// argument, throw InvalidCastException.
        /// </summary>
        public static explicit operator long(Sqlite3Value value)
        {
            var longValue = value as Sqlite3LongValue;
            if (longValue != null)
            {
                return longValue.Value;
            }
            throw new InvalidCastException();
        }
        /// <summary>
        /// Returns the wrapped string, which can itself be null because Sqlite3TextValue allows
        /// null; a non-text wrapper throws.
        /// </summary>
        public static explicit operator string(Sqlite3Value value)
        {
            var textValue = value as Sqlite3TextValue;
            if (textValue != null)
            {
                return textValue.Value;
            }
            throw new InvalidCastException();
        }
        /// <summary>
        /// Only Sqlite3DoubleValue converts; integer wrappers are not widened to double.
        /// </summary>
        public static explicit operator double(Sqlite3Value value)
        {
            var doubleValue = value as Sqlite3DoubleValue;
            if (doubleValue != null)
            {
                return doubleValue.Value;
            }
            throw new InvalidCastException();
        }
        #endregion

        /// <summary>
        /// Subclasses pass the SQLite type code and whether their field can hold null; only this
        /// constructor assigns the two properties.
        /// </summary>
        public Sqlite3Value(Sqlite3DataType dataType, bool nullable)
        {
            this.DataType = dataType;
            this.Nullable = nullable;
        }
        public bool Nullable { get; private set; }
        public Sqlite3DataType DataType { get; private set; }
    }
    /// <summary>
    /// Sqlite3IntValue and Sqlite3LongValue both report DataType Integer; they differ only in the
    /// CLR width they hold and bind.
    /// </summary>
    public class Sqlite3IntValue : Sqlite3Value
    {
        private int _value;
        public Sqlite3IntValue(int value)
            : base(Sqlite3DataType.Integer, false)
        {
            _value = value;
        }

        public int Value { get { return _value; } }
        internal override void Bind(Sqlite3Statement stmt, int idx)
        {
            stmt.Bind(idx, _value);
        }
    }

    public class Sqlite3IntOrNullValue : Sqlite3Value
    {
        private int? _value;
        public Sqlite3IntOrNullValue(int? value)
            : base(Sqlite3DataType.Integer, true)
        {
            _value = value;
        }

        public int? Value { get { return _value; } }
        internal override void Bind(Sqlite3Statement stmt, int idx)
        {
            // The int? field is passed as is, so a null value reaches Bind rather than being
            // replaced here.
            stmt.Bind(idx, _value);
        }
    }

    public class Sqlite3LongValue : Sqlite3Value
    {
        private long _value;
        public Sqlite3LongValue(long value)
            : base(Sqlite3DataType.Integer, false)
        {
            _value = value;
        }

        public long Value { get { return _value; } }
        internal override void Bind(Sqlite3Statement stmt, int idx)
        {
            stmt.Bind(idx, _value);
        }
    }

    public class Sqlite3LongOrNullValue : Sqlite3Value
    {
        private long? _value;
        public Sqlite3LongOrNullValue(long? value)
            : base(Sqlite3DataType.Integer, true)
        {
            _value = value;
        }

        public long? Value { get { return _value; } }
        internal override void Bind(Sqlite3Statement stmt, int idx)
        {
            stmt.Bind(idx, _value);
        }
    }

    public class Sqlite3DoubleValue : Sqlite3Value
    {
        private double _value;
        public Sqlite3DoubleValue(double value)
            : base(Sqlite3DataType.Float, false)
        {
            _value = value;
        }

        public double Value { get { return _value; } }
        internal override void Bind(Sqlite3Statement stmt, int idx)
        {
            stmt.Bind(idx, _value);
        }
    }

    public class Sqlite3DoubleOrNullValue : Sqlite3Value
    {
        private double? _value;
        public Sqlite3DoubleOrNullValue(double? value)
            : base(Sqlite3DataType.Float, true)
        {
            _value = value;
        }

        public double? Value { get { return _value; } }
        internal override void Bind(Sqlite3Statement stmt, int idx)
        {
            stmt.Bind(idx, _value);
        }
    }

    public class Sqlite3TextValue : Sqlite3Value
    {
        private string _value;
        /// <summary>
        /// Nullable is true because a string reference may be null; the value is stored unchanged.
        /// </summary>
        public Sqlite3TextValue(string value)
            : base(Sqlite3DataType.Text, true)
        {
            _value = value;
        }

        public string Value { get { return _value; } }
        internal override void Bind(Sqlite3Statement stmt, int idx)
        {
            stmt.Bind(idx, _value);
        }
    }

    public class Sqlite3BlobValue : Sqlite3Value
    {
        private byte[] _value;
        /// <summary>
        /// The caller's array is stored by reference, not copied, so later edits to it change what
        /// Value returns and what Bind sends.
        /// </summary>
        public Sqlite3BlobValue(byte[] value)
            : base(Sqlite3DataType.Blob, true)
        {
            _value = value;
        }

        public byte[] Value { get { return _value; } }
        internal override void Bind(Sqlite3Statement stmt, int idx)
        {
            stmt.Bind(idx, _value);
        }
    }
}
