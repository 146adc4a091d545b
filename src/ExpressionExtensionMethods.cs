/*
 * Gives typed query expressions an alias by producing a column object of the matching kind that
 * carries the given name. Each As overload follows the same two paths. If the expression already
 * is that column type, it is cloned and the clone's _columnName is overwritten. Any other
 * expression is wrapped in a new column built from it and the name. Count is a shorthand that
 * forwards to an instance overload.
 */
namespace NIntegrate.Query
{
    using System;

    public static class ExpressionExtensionMethods
    {
        /// <summary>
        /// Rejects null and empty names alike, both with ArgumentNullException, so every column
        /// returned has a non-empty name. Aliasing an existing BooleanColumn yields a renamed
        /// clone, not the instance passed in; any other BooleanExpression becomes the source of a
        /// new BooleanColumn.
        /// </summary>
        public static BooleanColumn As(this BooleanExpression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            BooleanColumn boolCol = expr as BooleanColumn;
            // Object.ReferenceEquals tests the as-cast result by identity, so no == or != overload
            // the expression types might define takes part in this check.
            if (!Object.ReferenceEquals(boolCol, null))
            {
                // The cast is needed because Clone is typed more broadly than BooleanColumn; the
                // name is set on the copy only after cloning.
                var newCol = (BooleanColumn)boolCol.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new BooleanColumn(expr, columnName);
        }

        /// <summary>
        /// Same pattern as the BooleanExpression overload: an existing ByteColumn is cloned and
        /// renamed, and any other ByteExpression is wrapped.
        /// </summary>
        public static ByteColumn As(this ByteExpression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            ByteColumn byteCol = expr as ByteColumn;
            if (!Object.ReferenceEquals(byteCol, null))
            {
                ByteColumn newCol = (ByteColumn)byteCol.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new ByteColumn(expr, columnName);
        }

        /// <summary>
        /// An Int16Column input returns a renamed clone, and any other Int16Expression is wrapped
        /// in a new Int16Column.
        /// </summary>
        public static Int16Column As(this Int16Expression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            Int16Column int16Col = expr as Int16Column;
            if (!Object.ReferenceEquals(int16Col, null))
            {
                Int16Column newCol = (Int16Column)int16Col.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new Int16Column(expr, columnName);
        }

        /// <summary>
        /// For example, aliasing an Int32Column as "Total" returns a clone whose _columnName is
        /// "Total". An Int32 expression that is not a column becomes the source of a new
        /// Int32Column named "Total".
        /// </summary>
        public static Int32Column As(this Int32Expression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            Int32Column int32Col = expr as Int32Column;
            if (!Object.ReferenceEquals(int32Col, null))
            {
                Int32Column newCol = (Int32Column)int32Col.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new Int32Column(expr, columnName);
        }

        /// <summary>
        /// Int64 variant of the same clone-or-wrap logic.
        /// </summary>
        public static Int64Column As(this Int64Expression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            Int64Column int64Col = expr as Int64Column;
            if (!Object.ReferenceEquals(int64Col, null))
            {
                Int64Column newCol = (Int64Column)int64Col.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new Int64Column(expr, columnName);
        }

        /// <summary>
        /// DateTime variant of the same clone-or-wrap logic.
        /// </summary>
        public static DateTimeColumn As(this DateTimeExpression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            DateTimeColumn dateTimeCol = expr as DateTimeColumn;
            if (!Object.ReferenceEquals(dateTimeCol, null))
            {
                DateTimeColumn newCol = (DateTimeColumn)dateTimeCol.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new DateTimeColumn(expr, columnName);
        }

        /// <summary>
        /// Unlike the other overloads, the wrapping path also passes expr.IsUnicode to the new
        /// StringColumn constructor. A cloned StringColumn keeps whatever Unicode setting the clone
        /// carries.
        /// </summary>
        public static StringColumn As(this StringExpression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            StringColumn strCol = expr as StringColumn;
            if (!Object.ReferenceEquals(strCol, null))
            {
                StringColumn newCol = (StringColumn)strCol.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new StringColumn(expr, columnName, expr.IsUnicode);
        }

        /// <summary>
        /// Guid variant of the same clone-or-wrap logic.
        /// </summary>
        public static GuidColumn As(this GuidExpression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            GuidColumn guidCol = expr as GuidColumn;
            if (!Object.ReferenceEquals(guidCol, null))
            {
                GuidColumn newCol = (GuidColumn)guidCol.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new GuidColumn(expr, columnName);
        }

        /// <summary>
        /// Double variant of the same clone-or-wrap logic.
        /// </summary>
        public static DoubleColumn As(this DoubleExpression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            DoubleColumn doubleCol = expr as DoubleColumn;
            if (!Object.ReferenceEquals(doubleCol, null))
            {
                DoubleColumn newCol = (DoubleColumn)doubleCol.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new DoubleColumn(expr, columnName);
        }

        /// <summary>
        /// Decimal variant of the same clone-or-wrap logic.
        /// </summary>
        public static DecimalColumn As(this DecimalExpression expr, string columnName)
        {
            if (String.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            DecimalColumn decCol = expr as DecimalColumn;
            if (!Object.ReferenceEquals(decCol, null))
            {
                DecimalColumn newCol = (DecimalColumn)decCol.Clone();
                newCol._columnName = columnName;
                return newCol;
            }
            else
                return new DecimalColumn(expr, columnName);
        }

        /// <summary>
        /// This extension takes no bool, so expr.Count(false) resolves to an instance overload on
        /// Expression rather than back to this method. The result is that overload's
        /// Int32Expression.
        /// </summary>
        public static Int32Expression Count(this Expression expr)
        {
            return expr.Count(false);
        }
    }
}
