/*
 * Tests the purchase screen frmOrderAndPurchase, driven by its buttons and grids: searching 0
 * starts a new order, header and detail rows are added and saved, received quantities change
 * stock, supplier invoices attach to the order, and a non-numeric order number stops every action.
 * Vendors and items are created per test with GUID-based keys. Stock and line counts are read
 * straight from the database to confirm each save.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace solutions.Tests
{
    public class OrderTests
    {
        /// <summary>
        /// "OT" plus the first 12 hex digits of a new GUID, 14 characters in all.
        /// </summary>
        private static string Key() => "OT" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// The insert lets the database assign VENDCODE, which is read back by the unique name.
        /// </summary>
        private static int NewVendor(string name)
        {
            TestSupport.Sql("INSERT INTO Vendor (VENDNAME, VENDCOMPANY) VALUES (@p0, 1)", name);
            return Convert.ToInt32(TestSupport.Sql("SELECT VENDCODE FROM Vendor WHERE VENDNAME = @p0", name));
        }

        private static string NewItem()
        {
            string item = Key();
            // Every item starts with 10 in stock at price 50.
            TestSupport.Sql("INSERT INTO Items (ITEMNUMBER, ITEMDESCRI, ITEMQUANTITY, ITEMPRICE) VALUES (@p0, 'Prueba', 10, 50)", item);
            return item;
        }

        private static decimal Stock(string item) => Convert.ToDecimal(TestSupport.Sql("SELECT ITEMQUANTITY FROM Items WHERE ITEMNUMBER = @p0", item));

        private static int Lines(int order) => Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM OrderDetails WHERE ORDDORDERNUMBER = @p0", order));

        /// <summary>
        /// Grids are named "grid" plus the name, e.g. "Order" gives gridOrder.
        /// </summary>
        private static DataTable Grid(Form form, string name) => (DataTable)TestSupport.Find<DataGridView>(form, "grid" + name).DataSource;

        private static int Click(Form form, string button) => TestSupport.ClosingMessageBoxes(() => TestSupport.Find<Button>(form, button).PerformClick());

        /// <summary>
        /// values come in pairs, a column name then its value, so "Recibido Hoy", 2 sets that
        /// column to 2; adding the row must raise no message.
        /// </summary>
        private static void AddRow(Form form, string grid, params object[] values)
        {
            Assert.Equal(0, Click(form, "btnAdd" + grid));
            DataRow r = Grid(form, grid).Rows.Cast<DataRow>().Last();
            for (int i = 0; i < values.Length; i += 2) r[(string)values[i]] = values[i + 1];
        }

        private static void Search(Form form, object order)
        {
            TestSupport.Find<TextBox>(form, "txtOrder").Text = order.ToString();
            // Searching 0 opens an empty new order rather than loading one.
            Assert.Equal(0, Click(form, "btnBuscar"));
        }

        // Buscar 0, Agregar a header and a line per item (2 of item1 received), Guardar; returns the number.
        private static int NewOrder(Form form, int vendor, string item1, string item2)
        {
            Search(form, 0);
            // The header wants delivery in seven days from the given vendor.
            AddRow(form, "Order", "tORDEDATEWANT", DateTime.Today.AddDays(7), "tORDEVENDOR", vendor);
            // Item1: 6 ordered at 40 each, 2 received now; item2: 4 ordered at 25, nothing
            // received.
            AddRow(form, "OrderDetails", "Codigo Articulo", item1, "Cantidad Ordenada", 6, "Costo Orden", 40, "Recibido Hoy", 2);
            AddRow(form, "OrderDetails", "Codigo Articulo", item2, "Cantidad Ordenada", 4, "Costo Orden", 25);
            Assert.Equal(0, Click(form, "btnGuardar"));
            // After the save the form shows the number the new order got.
            return int.Parse(TestSupport.Find<TextBox>(form, "txtOrder").Text);
        }

        [Fact]
        public void NewOrderWithTwoLinesIsSavedWithItsNumber()
        {
            using (frmOrderAndPurchase form = new frmOrderAndPurchase())
            {
                form.Show();
                string vendorName = Key(), a = NewItem(), b = NewItem();
                int order = NewOrder(form, NewVendor(vendorName), a, b);
                Assert.Equal(clsGetUser.userName, TestSupport.Sql("SELECT ORDEUSER FROM Orders WHERE ORDEREFE = @p0", order));
                Assert.Equal(2, Lines(order));
                // An item with no received quantity is stored with 0 received.
                Assert.Equal(0m, Convert.ToDecimal(TestSupport.Sql("SELECT ORDDQUTRECI FROM OrderDetails WHERE ORDDITEM = @p0", b)));
                Assert.Equal(12m, Stock(a));
                // Only the quantity received changes stock: a goes 10 + 2 = 12 while b stays at
                // 10.
                Assert.Equal(10m, Stock(b));
                Assert.Equal(vendorName, TestSupport.Find<Label>(form, "lblVendor").Text);
            }
        }

        [Fact]
        public void ReceivingRaisesStockAndDeletingTheLineLowersIt()
        {
            using (frmOrderAndPurchase form = new frmOrderAndPurchase())
            {
                form.Show();
                string a = NewItem(), b = NewItem();
                int order = NewOrder(form, NewVendor(Key()), a, b);
                // Reopens the saved order so its lines come from the database.
                Search(form, order);
                Func<string, DataRow> line = item => Grid(form, "OrderDetails").Select("[Codigo Articulo] = '" + item + "'").Single();
                line(a)["Recibido Hoy"] = 5;
                line(b)["Recibido Hoy"] = 3;
                Assert.Equal(0, Click(form, "btnGuardar"));
                // Saving twice without changes must not count receipts again: a ends at 15 = 12 +
                // (5 − 2) and b at 13 = 10 + 3.
                Assert.Equal(0, Click(form, "btnGuardar"));
                Assert.Equal(15m, Stock(a));
                Assert.Equal(13m, Stock(b));
                line(b).Delete();
                Assert.Equal(0, Click(form, "btnGuardar"));
                // Deleting b's line takes its 3 received units back off: 13 − 3 = 10.
                Assert.Equal(10m, Stock(b));
                Assert.Equal(1, Lines(order));
            }
        }

        [Fact]
        public void HeaderWithBlankCellsReopensAndASavedHeaderIsDeleted()
        {
            using (frmOrderAndPurchase form = new frmOrderAndPurchase())
            {
                form.Show();
                Search(form, 0);
                AddRow(form, "Order");
                // A header with every cell blank saves without a message and stays in the grid.
                Assert.Equal(0, Click(form, "btnGuardar"));
                Assert.Single(Grid(form, "Order").Rows);
                int order = NewOrder(form, NewVendor(Key()), NewItem(), NewItem());
                Grid(form, "Order").Rows[0].Delete();
                Assert.Equal(0, Click(form, "btnGuardar"));
                // Deleting the saved header row and saving removes the order from Orders.
                Assert.Null(TestSupport.Sql("SELECT ORDEREFE FROM Orders WHERE ORDEREFE = @p0", order));
            }
            clsOrders none = new clsOrders(0);
            none.getOrderData();
            DataTable tbl = none.rtnDs.Tables["Table"];
            // Used outside the form: a header row for user "ana" is saved by clsUpdateOrders, and
            // clsReturnOrder gives its new number.
            tbl.Rows.Add(null, null, DateTime.Today, "ana", 1);
            clsUpdateOrders update = new clsUpdateOrders(none.rtDa, tbl);
            update.getUpdateData();
            Assert.Equal("ana", TestSupport.Sql("SELECT ORDEUSER FROM Orders WHERE ORDEREFE = @p0", update.clsReturnOrder));
        }

        [Fact]
        public void SupplierInvoiceWithTwoLinesShowsWhenTheOrderIsFound()
        {
            string a = NewItem(), b = NewItem(), vendorInvoice = Key();
            int vendor = NewVendor(Key()), order, invoice;
            using (frmOrderAndPurchase form = new frmOrderAndPurchase())
            {
                form.Show();
                order = NewOrder(form, vendor, a, b);
                // 340 = 6 × 40 + 4 × 25 and 61.2 = 18% of 340; the supplier's own number is unique
                // so the saved invoice can be found by it.
                AddRow(form, "Invoice", "Codigo Vendedor", vendor, "Recibido Por", "Ana", "Total Facturado", 340,
                    "Total Impuestos", 61.2, "Descuetos", 0, "Factura Vendedor", vendorInvoice);
                Assert.Equal(0, Click(form, "btnGuardarFactura"));
                invoice = Convert.ToInt32(TestSupport.Sql("SELECT INVOREFE FROM invoice WHERE INVOVENINVONU = @p0", vendorInvoice));
                // Saving the invoice tied it to the order on screen.
                Assert.Equal(order, Convert.ToInt32(TestSupport.Sql("SELECT INVOORDER FROM invoice WHERE INVOREFE = @p0", invoice)));
                // Line taxes are 18% of each line: 6 × 40 = 240 gives 43.2, and 4 × 25 = 100 gives
                // 18.
                AddRow(form, "InvoiceDetails", "Codigo Articulo", a, "Costo Articulo", 40, "Cantidad Recivida", 6, "Impuestos", 43.2);
                AddRow(form, "InvoiceDetails", "Codigo Articulo", b, "Costo Articulo", 25, "Cantidad Recivida", 4, "Impuestos", 18);
                Assert.Equal(0, Click(form, "btnGuardarDetalle"));
            }
            using (frmOrderAndPurchase form = new frmOrderAndPurchase())
            {
                form.Show();
                Search(form, order);
                Assert.Equal(invoice, Convert.ToInt32(Grid(form, "Invoice").Rows.Cast<DataRow>().Single()["Codigo Factuta"]));
                DataRow[] lines = Grid(form, "InvoiceDetails").Rows.Cast<DataRow>().ToArray();
                // OrderBy(s == b) puts a before b, so the check holds whatever order the lines
                // load in.
                Assert.Equal(new[] { a, b }, lines.Select(r => r["Codigo Articulo"].ToString()).OrderBy(s => s == b));
                Assert.All(lines, r => Assert.Equal(invoice, Convert.ToInt32(r["Numero Factura"])));
            }
            // Loading an invoice by its order gives back the vendor it was saved with.
            clsInvoice found = new clsInvoice { proOrder = order };
            found.getInvoiceData();
            Assert.Equal(vendor, found.proVendor);
        }

        [Fact]
        public void NonNumericOrderGetsAMessageAndNoQuery()
        {
            using (frmOrderAndPurchase form = new frmOrderAndPurchase())
            {
                form.Show();
                TestSupport.Find<TextBox>(form, "txtOrder").Text = "abc";
                Assert.Equal(1, Click(form, "btnBuscar"));
                Assert.Equal("Numero de orden no valido", TestSupport.LastMessage);
                // Once the search is refused no query runs, so the grid stays unbound.
                Assert.Null(Grid(form, "Order"));
                // Without a found order, each of these buttons refuses with a message that begins
                // "Busque una orden".
                foreach (string button in new[] { "btnGuardar", "btnGuardarFactura", "btnAddInvoice" })
                {
                    Assert.Equal(1, Click(form, button));
                    Assert.StartsWith("Busque una orden", TestSupport.LastMessage);
                }
            }
        }
    }
}
