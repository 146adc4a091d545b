/*
 * Checks, with xUnit, the As extension on every typed expression, As on an existing column,
 * keeping the Unicode flag, rejecting bad names, and the COUNT text. Every case builds expressions
 * on the text t and names the expected result c, so the shared helper can check both.
 */
namespace NIntegrate.Query.Tests
{
    using System;
    using Xunit;

    public class ExpressionExtensionMethodsTests
    {
        /// <summary>
        /// Takes the name separately because Expression has no ColumnName; it checks that the SQL
        /// text is still t and the name is c.
        /// </summary>
        private static void AssertColumn(Expression column, string columnName)
        {
            Assert.Equal("t", column.ToString());
            Assert.Equal("c", columnName);
        }

        [Fact]
        public void AsWrapsEachTypedExpressionInANamedColumn()
        {
            BooleanColumn boolCol = new BooleanExpression("t").As("c");
            AssertColumn(boolCol, boolCol.ColumnName);
            ByteColumn byteCol = new ByteExpression("t").As("c");
            AssertColumn(byteCol, byteCol.ColumnName);
            Int16Column int16Col = new Int16Expression("t").As("c");
            AssertColumn(int16Col, int16Col.ColumnName);
            Int32Column int32Col = new Int32Expression("t").As("c");
            AssertColumn(int32Col, int32Col.ColumnName);
            Int64Column int64Col = new Int64Expression("t").As("c");
            AssertColumn(int64Col, int64Col.ColumnName);
            DateTimeColumn dateTimeCol = new DateTimeExpression("t").As("c");
            AssertColumn(dateTimeCol, dateTimeCol.ColumnName);
            StringColumn strCol = new StringExpression("t", false).As("c");
            AssertColumn(strCol, strCol.ColumnName);
            GuidColumn guidCol = new GuidExpression("t").As("c");
            AssertColumn(guidCol, guidCol.ColumnName);
            DoubleColumn doubleCol = new DoubleExpression("t").As("c");
            AssertColumn(doubleCol, doubleCol.ColumnName);
            DecimalColumn decCol = new DecimalExpression("t").As("c");
            AssertColumn(decCol, decCol.ColumnName);
        }

        [Fact]
        public void AsOnAColumnGivesARenamedCopy()
        {
            Int32Column original = new Int32Expression("t").As("a");
            Int32Column renamed = original.As("c");

            // Renaming must produce a new object and leave the original's name a unchanged, while
            // the copy keeps text t.
            Assert.NotSame(original, renamed);
            AssertColumn(renamed, renamed.ColumnName);
            Assert.Equal("a", original.ColumnName);
        }

        [Fact]
        public void StringColumnKeepsIsUnicode()
        {
            StringColumn strCol = new StringExpression("t", true).As("a");

            Assert.True(strCol.IsUnicode);
            // The flag must survive both wrapping an expression and renaming a column.
            Assert.True(strCol.As("c").IsUnicode);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void AsRejectsANullOrEmptyName(string columnName)
        {
            // Both null and the empty string are expected to raise ArgumentNullException naming
            // the parameter columnName.
            ArgumentNullException ex = Assert.Throws<ArgumentNullException>(() => new GuidExpression("t").As(columnName));
            Assert.Equal("columnName", ex.ParamName);
        }

        [Fact]
        public void CountGivesTheRowCountOfTheExpression()
        {
            // The parameterless Count is expected to give a plain COUNT, matching the text
            // Count(false) builds.
            Assert.Equal("COUNT(t)", new Int64Expression("t").Count().ToString());
            Assert.Equal("COUNT(DISTINCT t)", new Int64Expression("t").Count(true).ToString());
        }
    }
}
