/*
 * Checks the item and invoice lookup forms against rows the tests insert straight into the
 * database. Helpers build unique keys from a GUID fragment and create a department with an item,
 * item specials dated relative to today, and an invoice header. Each test then types a key, clicks
 * Buscar, and compares the text boxes and grids with those rows. Expected amounts are formatted
 * with N2 in the current culture.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace solutions.Tests
{
    public class FindTests
    {
        /// <summary>
        /// Twelve hex characters make each key unique, and the prefix shows which kind of row it
        /// names.
        /// </summary>
        static string Key(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 12); }

        static string Text(Form form, string name) { return TestSupport.Find<TextBox>(form, name).Text; }

        /// <summary>
        /// N2 gives two decimals with group separators, for example 1234.5 becomes "1,234.50" under
        /// an English culture.
        /// </summary>
        static string Money(double value) { return value.ToString("N2"); }

        /// <summary>Types value into box, clicks Buscar and returns how many message boxes it opened.</summary>
        static int Search(Form form, string box, string value)
        {
            TestSupport.Find<TextBox>(form, box).Text = value;
            Button buscar = TestSupport.Find<Button>(form, "btnBuscar");
            return TestSupport.ClosingMessageBoxes(() => buscar.PerformClick());
        }

        /// <summary>Adds an item (stock 25) in a new catalog department with ITBIS 18 and returns its number.</summary>
        static string AddItem(decimal price)
        {
            string dept = Key("D");
            // The department is created first because the item's ITEMCATALOG must hold its
            // CATAREFE key.
            TestSupport.Sql("INSERT INTO CatalogDepartment (CATADESCRI, CATATAX) VALUES (@p0, 18)", dept);
            object refe = TestSupport.Sql("SELECT CATAREFE FROM CatalogDepartment WHERE CATADESCRI = @p0", dept);
            string item = Key("F");
            // Description, stock, location and ECG are fixed, so assertions can compare against
            // them. Only the number, price and department vary.
            TestSupport.Sql("INSERT INTO Items (ITEMNUMBER, ITEMDESCRI, ITEMQUANTITY, ITEMPRICE, ITEMCATALOG, ITEMUBICA, ITEMECG) " +
                "VALUES (@p0, 'Arroz', 25, @p1, @p2, 'Pasillo 3', 'E1')", item, price, refe);
            return item;
        }

        static void AddSpecial(string item, int fromDays, int toDays, decimal price)
        {
            // Dates are today plus the offsets, so (-1, 5) runs from yesterday to five days ahead
            // and (-10, -1) ended yesterday. ITESDATE reuses @p1, the start date.
            TestSupport.Sql("INSERT INTO ItemSpecial (ITESITEM, ITESSTARTDATE, ITESENDDATE, ITESDATE, ITESQTY, ITESPRICE, ITESCONDITION, ITEMUSER, ITESMANAGER, ITESSTATUS) " +
                "VALUES (@p0, @p1, @p2, @p1, 1, @p3, 1, 'test', 'test', 'A')", item, DateTime.Today.AddDays(fromDays), DateTime.Today.AddDays(toDays), price);
        }

        static string AddInvoiceHeader()
        {
            string invoice = Key("T");
            // The totals are fixed, 250 + 45 = 295, and the date-time is fixed, so the formatted
            // header fields have exact expected text.
            TestSupport.Sql("INSERT INTO InvoiceCustH (INVCHINVOICE, INVCHSECUENCIA, INVCHDATETIME, INVCHCUSTID, INVCHCUSTNAME, INVCHRNC, INVCHCACHIERNAME, INVCHCACHIERID, " +
                "INVCHSUBTOTAL, INVCHTAXES, INVCHTOTAL, INVCHSTATUS) VALUES (@p0, 2, @p1, '', 'Colmado Ana', '101000001', 'test', '1', 250, 45, 295, 'Credito')",
                invoice, new DateTime(2026, 3, 2, 10, 30, 0));
            return invoice;
        }

        [Fact]
        public void ItemFindShowsItemAndOnlyTodaysSpecial()
        {
            // One item has a special covering today, and the other's special ended yesterday.
            string current = AddItem(100m), expired = AddItem(80m);
            AddSpecial(current, -1, 5, 90m);
            AddSpecial(expired, -10, -1, 70m);
            using (frmItemFind form = new frmItemFind())
            {
                form.Show();
                Assert.Equal(0, Search(form, "txtItem", current));
                Assert.Equal(new[] { "Arroz", Money(100), Money(18), Money(25), "Pasillo 3", "E1", Money(90), DateTime.Today.AddDays(5).ToString("dd/MM/yyyy") },
                    new[] { "txtDescri", "txtPrice", "txtItbis", "txtStock", "txtUbica", "txtECG", "txtSpecialPrice", "txtSpecialTo" }.Select(n => Text(form, n)));

                // For the item whose special expired, the regular price shows and both special
                // boxes stay empty.
                Assert.Equal(0, Search(form, "txtItem", expired));
                Assert.Equal(Money(80), Text(form, "txtPrice"));
                Assert.Equal("", Text(form, "txtSpecialPrice"));
                Assert.Equal("", Text(form, "txtSpecialTo"));
            }
        }

        [Fact]
        public void ItemFindUnknownItemSaysSoAndClears()
        {
            string item = AddItem(5m);
            using (frmItemFind form = new frmItemFind())
            {
                form.Show();
                Assert.Equal(0, Search(form, "txtItem", item));
                // A search for an unknown item raises one message and clears the fields filled by
                // the previous search.
                Assert.Equal(1, Search(form, "txtItem", Key("Z")));
                Assert.Equal("", Text(form, "txtDescri"));
                Assert.Equal("", Text(form, "txtPrice"));
            }
        }

        [Fact]
        public void FindInvoShowsHeaderLinesPaymentsAndBalance()
        {
            string invoice = AddInvoiceHeader(), rice = AddItem(100m), beans = AddItem(50m);
            string line = "INSERT INTO InvoiceCustD (INVCINVOICE, INVCDATETIME, INVCITEM, INVCITEMDESCRI, INVCQTY, INVCPRICE, INVCTAXES, INVCTOTAL) " +
                "VALUES (@p0, @p1, @p2, 'Arroz', @p3, @p4, @p5, @p6)";
            // Line totals are price times quantity plus tax: 2 × 100 + 36 = 236, and 1 × 50 + 9 =
            // 59.
            TestSupport.Sql(line, invoice, DateTime.Now, rice, 2, 100, 36, 236);
            TestSupport.Sql(line, invoice, DateTime.Now, beans, 1, 50, 9, 59);
            // The object is discarded, so the constructor is used for its effect. The payments
            // grid later shows one payment of 100 for this invoice.
            new clsPayments(invoice, 100);
            using (frmFindInvo form = new frmFindInvo())
            {
                form.Show();
                Assert.Equal(0, Search(form, "txtInvoice", invoice));
                // The balance is the total minus the amount paid: 295 - 100 = 195.
                Assert.Equal(new[] { "Colmado Ana", "101000001", "02/03/2026 10:30", "Credito", Money(250), Money(45), Money(295), Money(100), Money(195) },
                    new[] { "txtCustName", "txtRNC", "txtDate", "txtStatus", "txtSubtotal", "txtItbis", "txtTotal", "txtPaid", "txtBalance" }.Select(n => Text(form, n)));
                DataTable lines = (DataTable)TestSupport.Find<DataGridView>(form, "gridLines").DataSource;
                // Both sides are sorted, so the check ignores the order of the lines grid.
                Assert.Equal(new[] { rice, beans }.OrderBy(i => i), lines.Rows.Cast<DataRow>().Select(r => r["INVCITEM"].ToString()).OrderBy(i => i));
                DataTable payments = (DataTable)TestSupport.Find<DataGridView>(form, "gridPayments").DataSource;
                Assert.Equal(100.0, Convert.ToDouble(payments.Rows.Cast<DataRow>().Single()["INVPPAYMENT"]));
            }
        }

        [Fact]
        public void FindInvoUnknownNumberSaysSoAndClears()
        {
            string invoice = AddInvoiceHeader();
            using (frmFindInvo form = new frmFindInvo())
            {
                form.Show();
                Assert.Equal(0, Search(form, "txtInvoice", invoice));
                // An unknown invoice raises one message, clears the text boxes and unbinds the
                // lines grid.
                Assert.Equal(1, Search(form, "txtInvoice", Key("T")));
                Assert.Equal("", Text(form, "txtCustName"));
                Assert.Equal("", Text(form, "txtBalance"));
                Assert.Null(TestSupport.Find<DataGridView>(form, "gridLines").DataSource);
            }
        }
    }
}
