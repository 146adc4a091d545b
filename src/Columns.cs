/*
 * Pairs each typed expression with a column name. Each constructor passes the wrapped expression's
 * SQL text, read through ToString, to the matching expression base, so the column keeps that text
 * but holds no reference to the wrapped object. The name lives in a separate field that ColumnName
 * exposes. Column types therefore inherit Count and every other expression member, and can be used
 * anywhere their typed expression is expected.
 */
namespace NIntegrate.Query
{
    /// <summary>
    /// A typed expression under a column name, standing for the same SQL text as the expression it
    /// wraps. Each column type below follows this pattern.
    /// </summary>
    public class BooleanColumn : BooleanExpression
    {
        /// <summary>
        /// Internal and writable, so code in the same assembly can change the name after
        /// construction; ColumnName only reads it.
        /// </summary>
        internal string _columnName;

        /// <summary>
        /// The name is stored as given, with no null or empty check here. For example, wrapping an
        /// expression whose text is [Id] under the name Id gives ToString [Id] and ColumnName Id.
        /// </summary>
        public BooleanColumn(BooleanExpression expr, string columnName)
            : base(expr.ToString())
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }

    public class ByteColumn : ByteExpression
    {
        internal string _columnName;

        public ByteColumn(ByteExpression expr, string columnName)
            : base(expr.ToString())
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }

    public class Int16Column : Int16Expression
    {
        internal string _columnName;

        public Int16Column(Int16Expression expr, string columnName)
            : base(expr.ToString())
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }

    public class Int32Column : Int32Expression
    {
        internal string _columnName;

        public Int32Column(Int32Expression expr, string columnName)
            : base(expr.ToString())
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }

    public class Int64Column : Int64Expression
    {
        internal string _columnName;

        public Int64Column(Int64Expression expr, string columnName)
            : base(expr.ToString())
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }

    public class DateTimeColumn : DateTimeExpression
    {
        internal string _columnName;

        public DateTimeColumn(DateTimeExpression expr, string columnName)
            : base(expr.ToString())
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }

    public class StringColumn : StringExpression
    {
        internal string _columnName;

        /// <summary>
        /// Unlike the other columns, the Unicode flag is not read from expr but taken from
        /// isUnicode, so a caller must pass expr.IsUnicode to keep it.
        /// </summary>
        public StringColumn(StringExpression expr, string columnName, bool isUnicode)
            : base(expr.ToString(), isUnicode)
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }

    public class GuidColumn : GuidExpression
    {
        internal string _columnName;

        public GuidColumn(GuidExpression expr, string columnName)
            : base(expr.ToString())
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }

    public class DoubleColumn : DoubleExpression
    {
        internal string _columnName;

        /// <summary>
        /// The numeric columns such as this one carry no state beyond the name; only StringColumn
        /// takes a second constructor argument.
        /// </summary>
        public DoubleColumn(DoubleExpression expr, string columnName)
            : base(expr.ToString())
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }

    public class DecimalColumn : DecimalExpression
    {
        internal string _columnName;

        public DecimalColumn(DecimalExpression expr, string columnName)
            : base(expr.ToString())
        {
            _columnName = columnName;
        }

        public string ColumnName
        {
            get { return _columnName; }
        }
    }
}
