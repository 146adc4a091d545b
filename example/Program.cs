/*
 * Builds an Int32 column from the SQL text [Id], renames it, counts it, and prints each result's
 * SQL text and column name to the console.
 */
namespace NIntegrate.Query.Example
{
    using System;

    public static class Program
    {
        public static void Main()
        {
            Int32Column id = new Int32Expression("[Id]").As("Id");
            Int32Column key = id.As("Key");
            Int32Expression count = id.Count();

            Console.WriteLine("aliased: {0} AS {1}", id, id.ColumnName);
            Console.WriteLine("renamed: {0} AS {1}", key, key.ColumnName);
            Console.WriteLine("counted: {0}", count);
        }
    }
}
