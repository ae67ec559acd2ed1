/*
 * Drives the invoice screen frmInvoice through its named controls, and the invoice classes
 * directly, against the live database, with every row made here named from Key so runs do not
 * collide. The helpers below create an item in its own 18% tax department, read the pending
 * invoice number for a type from InvoiceCSecu, read stock, and press buttons while counting the
 * message boxes closed. A count of 0 means the step went through silently. Each test reads the
 * pending number before the form can issue it, then checks totals, saved rows, stock and whether
 * the sequence moved on.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace solutions.Tests
{
    public class InvoiceTests
    {
        /// <summary>
        /// The current tick count without its first eight digits, read once per class load, so
        /// names built from it differ from earlier runs; each test adds its own suffix so they also
        /// differ within a run.
        /// </summary>
        static readonly string Key = DateTime.Now.Ticks.ToString().Substring(8);

        /// <summary>A new item (with its own department, ITBIS 18%) of the given price and stock.</summary>
        static string NewItem(string suffix, decimal price, decimal stock)
        {
            // The same string is the item number and the department description, so the SELECT
            // below finds just this test's department.
            string item = "INV" + Key + suffix;
            TestSupport.Sql("INSERT INTO CatalogDepartment (CATADESCRI, CATATAX) VALUES (@p0, 18)", item);
            // Reads back the department key the database generated, to link the item to it.
            object cata = TestSupport.Sql("SELECT CATAREFE FROM CatalogDepartment WHERE CATADESCRI = @p0", item);
            TestSupport.Sql("INSERT INTO Items (ITEMNUMBER, ITEMDESCRI, ITEMQUANTITY, ITEMPRICE, ITEMCATALOG) VALUES (@p0, @p1, @p2, @p3, @p4)",
                item, "Articulo " + suffix, stock, price, cata);
            return item;
        }

        /// <summary>
        /// Returned as object so it compares directly with the form's text and with the convers
        /// result.
        /// </summary>
        static object Next(int type) => TestSupport.Sql("SELECT INVSEFACTURA FROM InvoiceCSecu WHERE INVSETYPE = @p0", type);
        static decimal Stock(string item) => Convert.ToDecimal(TestSupport.Sql("SELECT ITEMQUANTITY FROM Items WHERE ITEMNUMBER = @p0", item));
        static void Set(Form f, string name, string text) => TestSupport.Find<TextBox>(f, name).Text = text;
        static string Get(Form f, string name) => TestSupport.Find<TextBox>(f, name).Text;
        /// <summary>
        /// Returns how many message boxes the click opened, so 0 means the action succeeded.
        /// </summary>
        static int Click(Form f, string name) => TestSupport.ClosingMessageBoxes(() => TestSupport.Find<Button>(f, name).PerformClick());

        /// <summary>
        /// Fills item and quantity, then presses Agregar; returns the message count for that add.
        /// </summary>
        static int AddLine(Form f, string item, string qty)
        {
            Set(f, "txtArticulo", item);
            Set(f, "txtCantidad", qty);
            return Click(f, "btnAgregar");
        }

        [Fact]
        public void ConsumerInvoicePaidInFull()
        {
            // Item a costs 100 with 10 in stock; item b costs 50 with 5 in stock.
            string a = NewItem("A1", 100, 10), b = NewItem("B1", 50, 5);
            // An active special on b, from yesterday to tomorrow, for quantity 1 at price 40; @p1
            // fills both the start date and ITESDATE.
            TestSupport.Sql("INSERT INTO ItemSpecial (ITESITEM, ITESSTARTDATE, ITESENDDATE, ITESDATE, ITESQTY, ITESPRICE, ITESCONDITION) VALUES (@p0, @p1, @p2, @p1, 1, 40, 1)",
                b, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
            string number = (string)Next(2);
            using (frmInvoice form = new frmInvoice())
            {
                form.Show();
                Set(form, "txtTipo", "2");
                Set(form, "txtCliente", "Juan Perez");
                Assert.Equal(0, AddLine(form, a, "2") + AddLine(form, b, "1"));
                // 2 × 100 + 1 × 40 (b at its special price) = 240; 18% of 240 = 43.20; 240 + 43.20
                // = 283.20.
                Assert.Equal("240.00", Get(form, "txtSubtotal"));
                Assert.Equal("43.20", Get(form, "txtItbis"));
                Assert.Equal("283.20", Get(form, "txtTotal"));
                Set(form, "txtPago", "283.20");
                Assert.Equal(0, Click(form, "btnFacturar"));
                Assert.Equal(number, Get(form, "txtFactura"));
                Assert.Equal("283.20", Get(form, "txtPagado"));
                Assert.Equal("0.00", Get(form, "txtBalance"));
            }
            // Once the invoice is issued, the stored pending number must equal what
            // clsStringInvoice.convers gives for the issued number and 3.
            Assert.Equal(clsStringInvoice.convers(number, 3), Next(2));
            // 10 − 2 for a and 5 − 1 for b: issuing the invoice takes the sold quantities off
            // stock.
            Assert.Equal(8m, Stock(a));
            Assert.Equal(4m, Stock(b));
            // A header paid in full is stored with status "Contado".
            Assert.Equal("Contado", TestSupport.Sql("SELECT INVCHSTATUS FROM InvoiceCustH WHERE INVCHINVOICE = @p0", number));
            // The line for b keeps the special price 40, not the catalog 50.
            Assert.Equal(40m, Convert.ToDecimal(TestSupport.Sql("SELECT INVCPRICE FROM InvoiceCustD WHERE INVCINVOICE = @p0 AND INVCITEM = @p1", number, b)));
            Assert.Equal(283.2m, Convert.ToDecimal(TestSupport.Sql("SELECT SUM(INVPPAYMENT) FROM InvoiceCpayments WHERE INVPINVOICE = @p0", number)));
        }

        [Fact]
        public void FiscalInvoiceNeedsRncAndSavesNewOne()
        {
            // The RNC is new to the database, so the screen must ask for its company before
            // invoicing.
            string a = NewItem("A2", 100, 10), rnc = "R" + Key;
            string number = (string)Next(1);
            using (frmInvoice form = new frmInvoice())
            {
                form.Show();
                Set(form, "txtTipo", "1");
                AddLine(form, a, "1");
                Set(form, "txtPago", "50");
                Assert.Equal(1, Click(form, "btnFacturar"));
                Assert.Equal(number, Next(1));
                Set(form, "txtRnc", rnc);
                // Looking up an unknown RNC gives one message; the company name is then typed in
                // for it.
                Assert.Equal(1, Click(form, "btnRnc"));
                Set(form, "txtCompania", "Empresa " + Key);
                Assert.Equal(0, Click(form, "btnFacturar"));
                Assert.Equal(number, Get(form, "txtFactura"));
                // Total 100 + 18 = 118, paid 50, so 118 − 50 = 68.00 is left owing.
                Assert.Equal("68.00", Get(form, "txtBalance"));
            }
            Assert.Equal(clsStringInvoice.convers(number, 3), Next(1));
            // Invoicing saved the new RNC with the company typed on the form.
            Assert.Equal("Empresa " + Key, TestSupport.Sql("SELECT RNCCOMPANY FROM Rnc WHERE RNCNUMBER = @p0", rnc));
            // A partly paid invoice is stored as "Credito" and carries the RNC.
            Assert.Equal("Credito", TestSupport.Sql("SELECT INVCHSTATUS FROM InvoiceCustH WHERE INVCHINVOICE = @p0 AND INVCHRNC = @p1", number, rnc));
            Assert.Equal(9m, Stock(a));
        }

        [Fact]
        public void SavedRncIsRenamedAndDeleted()
        {
            string rnc = "U" + Key;
            TestSupport.Sql("INSERT INTO Rnc (RNCNUMBER, RNCCOMPANY) VALUES (@p0, 'Empresa')", rnc);
            // getRNC fills getTable and returns true when the row exists.
            clsRNC saved = new clsRNC(rnc);
            Assert.True(saved.getRNC());
            // "Nombre Compania" is the table's column for RNCCOMPANY; updateRNC writes the edit
            // back.
            saved.getTable.Rows[0]["Nombre Compania"] = "Empresa Nueva";
            saved.updateRNC(saved.getTable);
            Assert.Equal("Empresa Nueva", TestSupport.Sql("SELECT RNCCOMPANY FROM Rnc WHERE RNCNUMBER = @p0", rnc));
            // Deleting the row and updating again removes it, so the scalar query finds no row and
            // returns null.
            saved.getTable.Rows[0].Delete();
            saved.updateRNC(saved.getTable);
            Assert.Null(TestSupport.Sql("SELECT RNCCOMPANY FROM Rnc WHERE RNCNUMBER = @p0", rnc));
        }

        [Fact]
        public void WrongEntriesGetMessageAndNothingIsMade()
        {
            string a = NewItem("A3", 10, 10);
            object number = Next(2);
            using (frmInvoice form = new frmInvoice())
            {
                form.Show();
                Set(form, "txtTipo", "9");
                // Type 9 is rejected at btnTipo with exactly one message.
                Assert.Equal(1, Click(form, "btnTipo"));
                Assert.Equal("No existe el tipo de comprobante 9", TestSupport.LastMessage);
                Set(form, "txtTipo", "2");
                Assert.Equal(1, AddLine(form, "NO" + Key, "1"));
                Assert.Equal("El articulo NO" + Key + " no existe", TestSupport.LastMessage);
                Assert.Equal(1, AddLine(form, a, "x"));
                Assert.Equal("La cantidad debe ser numerica", TestSupport.LastMessage);
                // The grid's DataTable still has no rows after the unknown item and the
                // non-numeric quantity.
                DataTable lines = (DataTable)TestSupport.Find<DataGridView>(form, "dgvLineas").DataSource;
                Assert.Equal(0, lines.Rows.Count);
                Assert.Equal(0, AddLine(form, a, "1"));
                // An empty payment stops invoicing, while the line already added stays in the
                // grid.
                Set(form, "txtPago", "");
                Assert.Equal(1, Click(form, "btnFacturar"));
                Assert.Equal("El monto pagado debe ser numerico", TestSupport.LastMessage);
                Assert.Equal(1, lines.Rows.Count);
            }
            Assert.Equal(number, Next(2));
            // Adding a line alone does not change stock; only issuing does.
            Assert.Equal(10m, Stock(a));
        }

        /// <summary>
        /// Returns the detail rows of invoice already loaded, so rtnDa, rtnDs and tblInvoiceCD are
        /// filled for the caller.
        /// </summary>
        static clsInvoiceCD Lines(string invoice)
        {
            clsInvoiceCD lines = new clsInvoiceCD(invoice);
            lines.getInvoiceCDData();
            return lines;
        }

        static decimal Line(string invoice, string item, string column) =>
            Convert.ToDecimal(TestSupport.Sql("SELECT " + column + " FROM InvoiceCustD WHERE INVCINVOICE = @p0 AND INVCITEM = @p1", invoice, item));

        [Fact]
        public void SavedLinesAreEditedDeletedAndClearedOneByOne()
        {
            // The invoice number is made up here; only detail rows are written for it, never a
            // header.
            string a = NewItem("A4", 10, 10), b = NewItem("B4", 20, 10), invoice = "T" + Key;
            clsInvoiceCD lines = Lines(invoice);
            DataTable table = lines.rtnDs.Tables["Table"];
            // Values go in the table's column order: a with quantity 2, price 10 and total 20; b
            // on the next line with quantity 1, price 20 and total 20.
            table.Rows.Add(null, invoice, DateTime.Now, a, "A", 2, 10, 0, 20);
            table.Rows.Add(null, invoice, DateTime.Now, b, "B", 1, 20, 0, 20);
            // The constructor saves at once; inserted lines take stock, 10 − 2 for a and 10 − 1
            // for b.
            new clsInvoiceCDUpdate(lines.rtnDa, lines.rtnDs);
            Assert.Equal(8m, Stock(a));
            Assert.Equal(9m, Stock(b));

            // Reloaded so the rows carry their database keys before they are edited.
            lines = Lines(invoice);
            DataRow rowA = lines.tblInvoiceCD.Select("INVCITEM = '" + a + "'")[0];
            rowA["INVCQTY"] = 3;
            rowA["INVCTOTAL"] = 30;
            new clsInvoiceCDUpdate(lines.rtnDa, lines.tblInvoiceCD);
            // The update leaves its connection closed.
            Assert.Equal(ConnectionState.Closed, lines.rtnDa.UpdateCommand.Connection.State);
            Assert.Equal(30m, Line(invoice, a, "INVCTOTAL"));
            // Only the edited line changed; b still has quantity 1.
            Assert.Equal(1m, Line(invoice, b, "INVCQTY"));

            lines = Lines(invoice);
            lines.tblInvoiceCD.Select("INVCITEM = '" + b + "'")[0].Delete();
            new clsInvoiceCDUpdate(lines.rtnDa, lines.tblInvoiceCD);
            // Deleting b's line returns its 1 unit: 9 + 1 = 10.
            Assert.Equal(10m, Stock(b));

            // cleaInvoice removes every remaining detail row of the invoice.
            new clsInvoiceCD(invoice).cleaInvoice();
            Assert.Equal(0, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM InvoiceCustD WHERE INVCINVOICE = @p0", invoice)));
        }

        [Fact]
        public void PaymentIsEditedAndDeleted()
        {
            string invoice = "P" + Key;
            // Each constructor records one payment, 100 and then 50.
            new clsPayments(invoice, 100);
            new clsPayments(invoice, 50);
            clsInvoiceCpayments payments = new clsInvoiceCpayments(invoice);
            payments.getPayments();
            // One row is edited to 120 and the other deleted; the sum 120 over 1 row holds
            // whichever payment loaded first.
            payments.tbl.Rows[0]["INVPDATETIME"] = DateTime.Today.AddDays(-1);
            payments.tbl.Rows[0]["INVPPAYMENT"] = 120;
            payments.tbl.Rows[1].Delete();
            Assert.True(payments.UpdatePayments(payments.da, payments.tbl));
            Assert.Equal(ConnectionState.Closed, payments.da.InsertCommand.Connection.State);
            Assert.Equal(120m, Convert.ToDecimal(TestSupport.Sql("SELECT SUM(INVPPAYMENT) FROM InvoiceCpayments WHERE INVPINVOICE = @p0", invoice)));
            Assert.Equal(1, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM InvoiceCpayments WHERE INVPINVOICE = @p0", invoice)));
        }

        [Fact]
        public void UsersIssuingAtOnceGetDistinctNumbers()
        {
            object first = Next(2);
            string[] numbers = new string[20];
            // Twenty numbers of type 2 are issued, at most four at a time, each through its own
            // clsSecufactura.
            System.Threading.Tasks.Parallel.For(0, numbers.Length, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 }, i =>
            {
                clsSecufactura secu = new clsSecufactura(2);
                secu.Updatesecu();
                numbers[i] = secu.stringInvoice;
            });
            Assert.Equal(numbers.Length, numbers.Distinct().Count());
            // No number is skipped at the start: the value pending before the run went to one of
            // the issuers.
            Assert.Contains(first, numbers);
        }
    }
}
