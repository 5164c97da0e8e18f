/*
 * Checks the DBMethods calls and the COO base classes against the SystemDB database that
 * TestServer opens. Each test reads its results back with TestServer.Query. The first test writes
 * rows whose key starts with PEND-, so it can select exactly the rows it made; the other tests
 * read the seeded booking BK0001 or refer to a table named NOTHERE. The assembly attribute makes
 * xUnit run every test in the assembly one after another, because the test classes share the same
 * database.
 */
using System;
using System.Data;
using SolvoRio.Library.DBComponents;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvoRio.IXNEDEX_COO.Tests
{
    // Writing pending changes, and the DBMethods rules the screens rest on, against the SQL Server stand-in
    public class DataTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own DBMethods from
        /// TestServer.Open.
        /// </summary>
        readonly DBMethods db = TestServer.Open("SystemDB");

        /// <summary>
        /// Reads the first cell of the first row as an int, so it is only meant for single-value
        /// queries such as COUNT(*); an empty result throws.
        /// </summary>
        int Count(string sql)
        {
            return Convert.ToInt32(TestServer.Query(db, sql).Rows[0][0]);
        }

        // Each base class writes a DataSet's pending insert, update and delete
        [Theory]
        [InlineData("COO_HEADER", "BOOKING_NO", "IM_NAME")]
        [InlineData("COO_ITEMS", "BOOKING_NO", "DESCRIPTION")]
        [InlineData("COO_ITEMS_NEW", "JOB_NO", "Im_Name")]
        public void PendingChangesAreWritten(string table, string key, string column)
        {
            // Picks the base class that writes this table; each update method takes the DataSet by
            // ref and returns whether the write worked.
            Func<DataSet, bool> update = ds =>
                table == "COO_HEADER" ? new COOHeader_BaseClass().UpdateCOOHeaderRecord(ref ds, db)
                : table == "COO_ITEMS" ? new COOItems_BaseClass().UpdateCOOItemsRecord(ref ds, db)
                : new COOItems_New_BaseClass().UpdateCOOItemsRecord(ref ds, db);
            // The LIKE 'PEND-%' filter loads only rows this test made, and loading it first gives
            // dsTable the table's columns, so NewRow below has them.
            string select = "SELECT * FROM " + table + " WHERE " + key + " LIKE 'PEND-%'";
            DataSet dsTable = new DataSet();
            Assert.True(db.GetTableRecords(table, select, ref dsTable));
            foreach (string no in new[] { "PEND-A", "PEND-B" })
            {
                DataRow row = dsTable.Tables[table].NewRow();
                row[key] = no;
                if (table == "COO_ITEMS") row["LINE_NO"] = 1;
                if (table == "COO_ITEMS_NEW") { row["BRANCH"] = "PG"; row["Doc_Type"] = "FORM_D"; }
                row[column] = "first";
                dsTable.Tables[table].Rows.Add(row);
            }
            // The first write inserts both added rows; the count then expects 2 rows holding
            // "first".
            Assert.True(Ui.Run(() => update(dsTable)));
            Assert.Equal(2, Count("SELECT COUNT(*) FROM " + table + " WHERE " + key + " LIKE 'PEND-%' AND " + column + " LIKE 'first'"));

            // One DataSet now carries an update of PEND-A and a delete of PEND-B; after the second
            // write only PEND-A is left, holding "second".
            dsTable.Tables[table].Select(key + " = 'PEND-A'")[0][column] = "second";
            dsTable.Tables[table].Select(key + " = 'PEND-B'")[0].Delete();
            Assert.True(Ui.Run(() => update(dsTable)));
            DataTable saved = TestServer.Query(db, select);
            Assert.Equal(1, saved.Rows.Count);
            Assert.Equal("second", saved.Rows[0][column].ToString());
            // The update method must leave no pending changes: GetChanges returns null only when
            // the table has no added, changed or deleted rows.
            Assert.Equal(0, dsTable.Tables[table].GetChanges() == null ? 0 : 1);
        }

        /// <summary>
        /// A second GetTableRecords on the same DataSet refills the same DataTable object. A column
        /// the screen added, here SELECT, keeps its place but loses its values, because the rows
        /// are loaded again; BK0001 has 2 items, and GROSS_WEIGHT comes back as decimal.
        /// </summary>
        [Fact]
        public void GetTableRecordsRefillsInPlaceKeepingAddedColumns()
        {
            DataSet ds = new DataSet();
            Assert.True(db.GetTableRecords("COO_ITEMS", "SELECT * FROM COO_ITEMS WHERE BOOKING_NO = 'BK0001'", ref ds));
            DataTable items = ds.Tables["COO_ITEMS"];
            items.Columns.Add("SELECT", typeof(bool));
            items.Rows[0]["SELECT"] = true;
            Assert.True(db.GetTableRecords("COO_ITEMS", "SELECT * FROM COO_ITEMS WHERE BOOKING_NO = 'BK0001' ORDER BY LINE_NO", ref ds));
            Assert.Same(items, ds.Tables["COO_ITEMS"]);
            Assert.Equal(2, items.Rows.Count);
            Assert.True(items.Columns.Contains("SELECT"));
            Assert.Equal(DBNull.Value, items.Rows[0]["SELECT"]);
            Assert.Equal(typeof(decimal), items.Columns["GROSS_WEIGHT"].DataType);
        }

        /// <summary>
        /// A failing call shows a dialog captioned with the action and the table, such as "Load -
        /// NOTHERE", and returns false. CheckDBTable reports only the missing table and shows
        /// nothing when all tables are found. FetchRecord is expected to be true for a COUNT that
        /// finds BK0001 and false for one that finds nothing.
        /// </summary>
        [Fact]
        public void ErrorsAreShownAndReportedFalse()
        {
            DataSet ds = new DataSet();
            Assert.Equal(new[] { "Load - NOTHERE" }, Ui.Answer(() => Assert.False(db.GetTableRecords("NOTHERE", "SELECT * FROM NOTHERE", ref ds))));
            Assert.Equal(new[] { "Check Table - NOTHERE" }, Ui.Answer(() => Assert.False(db.CheckDBTable(new[] { "COO_HEADER", "NOTHERE" }))));
            Assert.Empty(Ui.Answer(() => Assert.True(db.CheckDBTable(new[] { "COO_HEADER", "COO_ITEMS" }))));
            Assert.True(db.FetchRecord("SELECT COUNT(BOOKING_NO) FROM COO_HEADER WHERE BOOKING_NO = 'BK0001'"));
            Assert.False(db.FetchRecord("SELECT COUNT(BOOKING_NO) FROM COO_HEADER WHERE BOOKING_NO = 'NONE'"));
        }
    }
}
