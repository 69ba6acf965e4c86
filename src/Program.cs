/*
 * Builds an in-memory table of four people, prints the rows whose last name is Smith, then prints
 * only those Smiths born on 1 January 1952, and waits for a key. CreateData must fill the shared
 * table before the query reads it.
 */
using System;
using System.Data;
using System.Linq;

namespace ConsoleApp1
{
    class Program
    {
        /// <summary>
        /// Shared by both methods and null until CreateData assigns it.
        /// </summary>
        private static DataTable _Data;

        static void Main(string[] args)
        {
            // Must come first, since the query below reads _Data.
            CreateData();

            // The query is deferred, so it re-reads _Data on each enumeration, here twice. The match
            // ignores case, so "Smith" rows pass; with this data that is John and Able.
            var _Smiths = _Data.AsEnumerable()
                .Where(row =>
                    row.Field<string>("Last").Equals("smith", StringComparison.OrdinalIgnoreCase))
                .Select(row =>
                new
                {
                    First = row.Field<string>("First"),
                    Last = row.Field<string>("Last"),
                    Dob = row.Field<DateTime>("Dob")
                });

            foreach (var _Row in _Smiths)
            {
                // The custom format puts month first, so John prints as 01/01/1952; the slash
                // takes the current culture's date separator.
                Console.WriteLine(string.Format("First: {0} Last: {1} Date of Birth: {2}", 
                    _Row.First, _Row.Last, _Row.Dob.ToString("MM/dd/yyyy")));
            }

            Console.WriteLine("");
            Console.WriteLine("Now filter out using inline LINQ instead of the query");
            Console.WriteLine("");

            // Re-runs the Smith query and keeps only exact DateTime equality with midnight on 1
            // January 1952, so only John prints.
            foreach (var item in _Smiths.Where(i => i.Dob == new DateTime(1952, 1, 1)))
            {
                Console.WriteLine(string.Format("First: {0} Last: {1} Date of Birth: {2}", 
                    item.First, item.Last, item.Dob.ToString("MM/dd/yyyy")));
            }

            // Keeps the console window open until a key is pressed.
            Console.ReadKey();
        }

        private static void CreateData()
        {
            _Data = new DataTable("Testing");
            _Data.Columns.Add("First", typeof(string));
            _Data.Columns.Add("Last", typeof(string));
            _Data.Columns.Add("Dob", typeof(DateTime));

            // NewRow gives a row with the table's three columns, but it joins the table only at
            // Rows.Add.
            var dataRow = _Data.NewRow();
            dataRow["First"] = "John";
            dataRow["Last"] = "Smith";
            dataRow["Dob"] = new DateTime(1952, 1, 1);
            _Data.Rows.Add(dataRow);

            dataRow = _Data.NewRow();
            dataRow["First"] = "Neta";
            dataRow["Last"] = "Aberdeen";
            dataRow["Dob"] = new DateTime(1948, 10, 12);
            _Data.Rows.Add(dataRow);

            dataRow = _Data.NewRow();
            dataRow["First"] = "Able";
            dataRow["Last"] = "Smith";
            dataRow["Dob"] = new DateTime(1968, 6, 5);
            _Data.Rows.Add(dataRow);

            dataRow = _Data.NewRow();
            dataRow["First"] = "Jed";
            dataRow["Last"] = "Lazbuddie";
            dataRow["Dob"] = new DateTime(1970, 12, 9);
            _Data.Rows.Add(dataRow);
        }
    }
}
