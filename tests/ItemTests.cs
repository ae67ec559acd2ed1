/*
 * Tests the item maintenance screen fmrItem: rows added in its grid are saved to the program
 * database and also to the web shop database storedb, which sits on the same server under that
 * catalog. The constructor runs before each test and writes the file that gives the screen the
 * shop connection. Other tests check that bad rows are refused in both databases, and that special
 * prices appear in the specials and history grids. Item numbers come from NewKey with a different
 * tag per item.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace solutions.Tests
{
    public class ItemTests
    {
        /// <summary>The runner works in the tests' bin folder: the web shop setting goes there too.</summary>
        public ItemTests()
        {
            // The folder is created first so the write below has somewhere to go when "C:" is an
            // ordinary folder and not a drive.
            Directory.CreateDirectory("C:");
            // The file holds a single ConnectionWebSite element with the storedb connection
            // string.
            File.WriteAllText("C:/solutionesDRCnn.xml", "<ConnectionWebSite>" + StoreCnn() + "</ConnectionWebSite>");
        }

        static string StoreCnn()
        {
            // Copies the program's connection string and changes only the catalog.
            return new SqlConnectionStringBuilder(new SolutionsDB().GetSolutionsCnn().ConnectionString) { InitialCatalog = "storedb" }.ConnectionString;
        }

        /// <summary>
        /// The tag plus the last ten digits of the tick count; items made in the same test use
        /// different tags.
        /// </summary>
        static string NewKey(string tag) { return tag + DateTime.Now.Ticks % 10000000000; }

        /// <summary>Like TestSupport.Sql, on the web shop's database storedb.</summary>
        static object Store(string sql, params object[] values)
        {
            // SqlOn closes this connection when it is done.
            return TestSupport.SqlOn(new SqlConnection(StoreCnn()), sql, values);
        }

        /// <summary>
        /// btnNuevo appends a row to the grid's table, and the last row is filled in: buying and
        /// selling unit as given, quantity 5, sell quantity 1. price is an object so callers can
        /// pass a double or DBNull.
        /// </summary>
        static DataRow AddItem(Form form, string item, string unit, object price)
        {
            TestSupport.Find<Button>(form, "btnNuevo").PerformClick();
            DataTable tbl = Grid(form, "gridItems");
            DataRow row = tbl.Rows[tbl.Rows.Count - 1];
            row["ITEMNUMBER"] = item; row["ITEMDESCRI"] = "Prueba " + item; row["ITEMUNICOMPRA"] = unit; row["ITEMUNIVENTA"] = unit;
            row["ITEMQUANTITY"] = 5; row["ITEMQTYSELL"] = 1; row["ITEMPRICE"] = price;
            return row;
        }

        /// <summary>
        /// The grid is bound to a DataTable, so rows are read and edited through it.
        /// </summary>
        static DataTable Grid(Form form, string name) { return (DataTable)TestSupport.Find<DataGridView>(form, name).DataSource; }

        [Fact]
        public void ItemsAreSavedAndSentToTheWebShop()
        {
            string und = NewKey("U"), caja = NewKey("C");
            using (fmrItem form = new fmrItem())
            {
                form.Show();
                DataTable tbl = Grid(form, "gridItems");
                AddItem(form, und, "UND", 10.5);
                DataRow row = AddItem(form, caja, "CAJA", 99);
                Button save = TestSupport.Find<Button>(form, "btnGuardar");
                // A successful save shows one message.
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                Assert.Equal(10.5m, Convert.ToDecimal(TestSupport.Sql("SELECT ITEMPRICE FROM Items WHERE ITEMNUMBER = @p0", und)));
                // The save stamps each item with the current user.
                Assert.Equal(clsGetUser.userName, TestSupport.Sql("SELECT ITEMUSER FROM Items WHERE ITEMNUMBER = @p0", und));
                Assert.Equal("CAJA", Store("SELECT ITEMUNIVENTA FROM Items WHERE ITEMNUMBER = @p0", caja));
                // The saved items were copied to storedb with the same unit and price.
                Assert.Equal(10.5m, Convert.ToDecimal(Store("SELECT ITEMPRICE FROM Items WHERE ITEMNUMBER = @p0", und)));

                tbl.Rows.Cast<DataRow>().Single(r => r["ITEMNUMBER"].ToString() == und)["ITEMPRICE"] = 12;
                row.Delete();
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                Assert.Equal(12m, Convert.ToDecimal(TestSupport.Sql("SELECT ITEMPRICE FROM Items WHERE ITEMNUMBER = @p0", und)));
                Assert.Equal(12m, Convert.ToDecimal(Store("SELECT ITEMPRICE FROM Items WHERE ITEMNUMBER = @p0", und)));
                Assert.Equal(0, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM Items WHERE ITEMNUMBER = @p0", caja)));
                Assert.Equal(0, Convert.ToInt32(Store("SELECT COUNT(*) FROM Items WHERE ITEMNUMBER = @p0", caja)));
            }
        }

        [Fact]
        public void UnknownUnitOrNonNumericPriceIsNotSaved()
        {
            string item = NewKey("X");
            using (fmrItem form = new fmrItem())
            {
                form.Show();
                DataRow row = AddItem(form, item, "UND", 3);
                // A selling unit the screen does not know makes the save fail with one message.
                row["ITEMUNIVENTA"] = "NOEXISTE";
                Button save = TestSupport.Find<Button>(form, "btnGuardar");
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                row["ITEMUNIVENTA"] = "UND";
                // With the unit fixed, a missing price still gives one message; neither database
                // gets the item.
                row["ITEMPRICE"] = DBNull.Value;
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                Assert.Equal(0, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM Items WHERE ITEMNUMBER = @p0", item)));
                Assert.Equal(0, Convert.ToInt32(Store("SELECT COUNT(*) FROM Items WHERE ITEMNUMBER = @p0", item)));
            }
        }

        [Fact]
        public void SpecialPriceShowsInSpecialsAndHistory()
        {
            string item = NewKey("S");
            // Inserted straight into the table so the grid already lists it when the form opens.
            TestSupport.Sql("INSERT INTO Items (ITEMNUMBER, ITEMDESCRI, ITEMUNICOMPRA, ITEMUNIVENTA, ITEMQUANTITY, ITEMQTYSELL, ITEMPRICE) VALUES (@p0, 'Especial', 'UND', 'UND', 1, 1, 50)", item);
            using (fmrItem form = new fmrItem())
            {
                form.Show();
                DataGridView grid = TestSupport.Find<DataGridView>(form, "gridItems");
                // Making a cell of the item's row current points the specials grid at that item.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells["ITEMNUMBER"].Value, item)).Cells[0];
                DataTable specials = Grid(form, "gridSpecial");
                TestSupport.Find<Button>(form, "btnNuevoEspecial").PerformClick();
                // The new special row comes pre-filled with the current item.
                DataRow row = specials.Rows[0];
                Assert.Equal(item, row["Item"]);
                row["Start Date"] = DateTime.Today; row["End Date"] = DateTime.Today.AddDays(7);
                row["Quantity"] = 2; row["Price"] = 45.5; row["Condition"] = 1;
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => TestSupport.Find<Button>(form, "btnGuardarEspeciales").PerformClick()));
                // After saving, the specials grid holds exactly the one special, at 45.5.
                Assert.Equal(45.5m, Convert.ToDecimal(Grid(form, "gridSpecial").Rows.Cast<DataRow>().Single()["Price"]));
                // The history grid gets the same item; its value is compared after Trim.
                Assert.Equal(item, Grid(form, "gridHistory").Rows.Cast<DataRow>().Single()["Item"].ToString().Trim());
                // SpecialHistory stores the saved special's price.
                Assert.Equal(45.5m, Convert.ToDecimal(TestSupport.Sql("SELECT SPECPRICE FROM SpecialHistory WHERE SPECITEM = @p0", item)));
            }
        }

        [Fact]
        public void ChangingAndDeletingOneSpecialOrHistoryRowLeavesTheOthers()
        {
            string item = NewKey("H");
            TestSupport.Sql("INSERT INTO Items (ITEMNUMBER, ITEMDESCRI, ITEMUNICOMPRA, ITEMUNIVENTA, ITEMQUANTITY, ITEMQTYSELL, ITEMPRICE) VALUES (@p0, 'Varios', 'UND', 'UND', 1, 1, 50)", item);
            using (fmrItem form = new fmrItem())
            {
                form.Show();
                DataGridView grid = TestSupport.Find<DataGridView>(form, "gridItems");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells["ITEMNUMBER"].Value, item)).Cells[0];
                Button add = TestSupport.Find<Button>(form, "btnNuevoEspecial"), save = TestSupport.Find<Button>(form, "btnGuardarEspeciales");
                // Adds specials at 40, 30 and 20 with quantities 4, 3 and 2 (price / 10).
                foreach (int price in new[] { 40, 30, 20 })
                {
                    add.PerformClick();
                    DataRow row = Grid(form, "gridSpecial").Rows.Cast<DataRow>().Last();
                    row["Start Date"] = DateTime.Today; row["End Date"] = DateTime.Today.AddDays(7);
                    row["Quantity"] = price / 10; row["Price"] = price; row["Condition"] = 1;
                }
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                // Sorted by price: [20, 30, 40]; 20 becomes 25 and 30 is deleted, leaving 25 and
                // 40.
                DataRow[] specials = Grid(form, "gridSpecial").Rows.Cast<DataRow>().OrderBy(r => Convert.ToDecimal(r["Price"])).ToArray();
                specials[0]["Price"] = 25;
                specials[1].Delete();
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                Assert.Equal(new[] { 25m, 40m }, Grid(form, "gridSpecial").Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Price"])).OrderBy(p => p));
            }
            clsItemSpecialHistory history = new clsItemSpecialHistory(item);
            DataRow[] rows = history.getSpecialHistoryTable().Rows.Cast<DataRow>().OrderBy(r => Convert.ToDecimal(r["Price"])).ToArray();
            // History keeps 20, 30 and 40 from the first save plus 25 from the edit; the special
            // deleted at 30 stays in history.
            Assert.Equal(new[] { 20m, 25m, 30m, 40m }, rows.Select(r => Convert.ToDecimal(r["Price"])));
            rows[0]["Price"] = 15;
            // After sorting, 20 becomes 15 and 25 is deleted, leaving 15, 30 and 40.
            rows[1].Delete();
            history.updateSpecialHistory(rows[0].Table);
            Assert.Equal(new[] { 15m, 30m, 40m }, history.getSpecialHistoryTable().Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Price"])).OrderBy(p => p));
        }
    }
}
