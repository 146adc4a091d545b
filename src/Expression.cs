/*
 * Holds the SQL text of a query expression and wraps it in typed subclasses, one per value type.
 * The text is fixed at construction and read back only through ToString, which the column types
 * and Count build on. StringExpression alone carries extra state, a Unicode flag.
 */
namespace NIntegrate.Query
{
    using System;

    /// <summary>
    /// The base of every query expression: it stands for a piece of SQL text.
    /// </summary>
    public abstract class Expression
    {
        private readonly string _sql;

        /// <summary>
        /// A null sql is accepted and stored; ToString then returns null.
        /// </summary>
        protected Expression(string sql)
        {
            _sql = sql;
        }

        /// <summary>
        /// The row count of this expression: COUNT(sql), or COUNT(DISTINCT sql) when isDistinct is true.
        /// </summary>
        public Int32Expression Count(bool isDistinct)
        {
            // Wraps the text with no added parentheses or validation: for text t this gives
            // COUNT(t), and with isDistinct true COUNT(DISTINCT t). The result is always an
            // Int32Expression, whatever the source type.
            return new Int32Expression("COUNT(" + (isDistinct ? "DISTINCT " : String.Empty) + _sql + ")");
        }

        /// <summary>
        /// A member-wise copy of this expression.
        /// </summary>
        public object Clone()
        {
            // The copy shares the same text string and, for strings, the same Unicode flag value;
            // for a column it also carries the column name field.
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return _sql;
        }
    }

    public class BooleanExpression : Expression
    {
        public BooleanExpression(string sql)
            : base(sql)
        {
        }
    }

    public class ByteExpression : Expression
    {
        public ByteExpression(string sql)
            : base(sql)
        {
        }
    }

    public class Int16Expression : Expression
    {
        public Int16Expression(string sql)
            : base(sql)
        {
        }
    }

    public class Int32Expression : Expression
    {
        public Int32Expression(string sql)
            : base(sql)
        {
        }
    }

    public class Int64Expression : Expression
    {
        public Int64Expression(string sql)
            : base(sql)
        {
        }
    }

    public class DateTimeExpression : Expression
    {
        public DateTimeExpression(string sql)
            : base(sql)
        {
        }
    }

    public class StringExpression : Expression
    {
        private readonly bool _isUnicode;

        public StringExpression(string sql, bool isUnicode)
            : base(sql)
        {
            _isUnicode = isUnicode;
        }

        /// <summary>
        /// Whether the text is Unicode.
        /// </summary>
        public bool IsUnicode
        {
            get { return _isUnicode; }
        }
    }

    public class GuidExpression : Expression
    {
        public GuidExpression(string sql)
            : base(sql)
        {
        }
    }

    public class DoubleExpression : Expression
    {
        public DoubleExpression(string sql)
            : base(sql)
        {
        }
    }

    public class DecimalExpression : Expression
    {
        public DecimalExpression(string sql)
            : base(sql)
        {
        }
    }
}
