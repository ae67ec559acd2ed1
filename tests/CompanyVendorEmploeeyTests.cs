/*
 * Exercises the company, vendor and employee-group forms through their find, add and save buttons,
 * checking results in the database with direct SQL. Grid contents are read and edited through the
 * DataTable bound to each DataGridView rather than through grid cells. In these tests a find that
 * matches nothing leaves an empty bound table, btnAdd appends a row to it, and btnSave writes the
 * table's changes. One test calls clsCompany directly and checks that a failed lookup leaves its
 * connection closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace solutions.Tests
{
    public class CompanyVendorEmploeeyTests
    {
        /// <summary>
        /// The cast assumes the form bound a DataTable. A null DataSource comes back as null.
        /// </summary>
        static DataTable Grid(Form form, string name)
        {
            return (DataTable)TestSupport.Find<DataGridView>(form, name).DataSource;
        }

        [Fact]
        public void CompanyIsAddedFoundByCodeAndRncAndChanged()
        {
            // Ticks modulo ten billion keeps the RNC to at most ten digits after the "R" while
            // still varying between runs.
            string rnc = "R" + DateTime.Now.Ticks % 10000000000;
            using (frmCompany form = new frmCompany())
            {
                form.Show();
                Button find = TestSupport.Find<Button>(form, "btnFind"), save = TestSupport.Find<Button>(form, "btnSave");
                TextBox code = TestSupport.Find<TextBox>(form, "txtCode"), txtRnc = TestSupport.Find<TextBox>(form, "txtRNC");
                // int.MaxValue serves as a code no company is expected to have. For a company, a
                // miss raises one message and leaves the bound table empty.
                code.Text = int.MaxValue.ToString();
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => find.PerformClick()));
                DataTable tbl = Grid(form, "dgvCompany");
                Assert.Equal(0, tbl.Rows.Count);
                // The add appends a row to the same table held in tbl, so it is filled through
                // tbl.Rows[0].
                TestSupport.Find<Button>(form, "btnAdd").PerformClick();
                tbl.Rows[0]["Nombre Compania"] = "Ferreteria " + rnc;
                tbl.Rows[0]["RNC"] = rnc;
                // Saving a new company raises one message and puts its key into txtCode, which the
                // next line parses. Saving a change below raises none.
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                Assert.Equal(rnc, TestSupport.Sql("SELECT COMPRNC FROM Company WHERE COMPREFE = @p0", int.Parse(code.Text)));
                Assert.Equal(clsGetUser.userName, TestSupport.Sql("SELECT COMPUSER FROM Company WHERE COMPRNC = @p0", rnc));
                // COMPDATE must be set by the save, not left NULL.
                Assert.NotEqual(DBNull.Value, TestSupport.Sql("SELECT COMPDATE FROM Company WHERE COMPRNC = @p0", rnc));
                string newCode = code.Text;

                // With the code cleared, the find works from the RNC alone and a hit raises no
                // message.
                code.Text = "";
                txtRnc.Text = rnc;
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => find.PerformClick()));
                // The table is fetched again because the find may bind a new DataTable.
                tbl = Grid(form, "dgvCompany");
                Assert.Equal(newCode, tbl.Rows[0]["Codigo Compania"].ToString());
                tbl.Rows[0]["Telefono Compania"] = "809-555-0101";
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                Assert.Equal("809-555-0101", TestSupport.Sql("SELECT COMPTELE FROM Company WHERE COMPREFE = @p0", int.Parse(newCode)));

                // Finding by code alone reloads the row, which proves the phone change was saved.
                txtRnc.Text = "";
                code.Text = newCode;
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => find.PerformClick()));
                Assert.Equal("809-555-0101", Grid(form, "dgvCompany").Rows[0]["Telefono Compania"].ToString());
            }
        }

        [Fact]
        public void CompanyLookupThatFailsClosesItsConnection()
        {
            // getCompany on a company with code 0 must throw, and afterwards the connection behind
            // getDa's SelectCommand must be closed.
            clsCompany company = new clsCompany(0);
            Assert.ThrowsAny<Exception>(() => company.getCompany());
            Assert.Equal(ConnectionState.Closed, company.getDa.SelectCommand.Connection.State);
        }

        [Fact]
        public void VendorIsAddedFoundChangedAndDeleted()
        {
            string name = "Vendedor " + DateTime.Now.Ticks;
            using (frmVendor form = new frmVendor())
            {
                form.Show();
                Button find = TestSupport.Find<Button>(form, "btnFind"), save = TestSupport.Find<Button>(form, "btnSave");
                TextBox code = TestSupport.Find<TextBox>(form, "txtCode");
                // Unlike the company form, a vendor miss raises no message and instead sets
                // lblVendorName to "El vendedor no existe".
                code.Text = int.MaxValue.ToString();
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => find.PerformClick()));
                Assert.Equal("El vendedor no existe", TestSupport.Find<Label>(form, "lblVendorName").Text);
                TestSupport.Find<Button>(form, "btnAdd").PerformClick();
                // ItemArray fills all four columns at once. The code is left null, and the stored
                // code is read back by name after the save.
                Grid(form, "dgvVendor").Rows[0].ItemArray = new object[] { null, name, "809-555-0102", 1 };
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                code.Text = TestSupport.Sql("SELECT VENDCODE FROM Vendor WHERE VENDNAME = @p0", name).ToString();

                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => find.PerformClick()));
                Assert.Equal(name, TestSupport.Find<Label>(form, "lblVendorName").Text);
                DataTable tbl = Grid(form, "dgvVendor");
                tbl.Rows[0]["Celular Vendedor"] = "829-555-0103";
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                Assert.Equal("829-555-0103", TestSupport.Sql("SELECT VENDCELLPHONE FROM Vendor WHERE VENDNAME = @p0", name));
                // Delete only marks the row, and the following save removes it from Vendor.
                tbl.Rows[0].Delete();
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => save.PerformClick()));
                Assert.Equal(0, Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM Vendor WHERE VENDNAME = @p0", name)));
            }
        }

        [Fact]
        public void EmploeeyGroupIsShown()
        {
            string position = "Cajero " + DateTime.Now.Ticks;
            // The group is inserted directly with a fixed date and user, so the labels can be
            // compared exactly, including the dd/MM/yyyy date format.
            TestSupport.Sql("INSERT INTO EmploeeyGroup (EMPLDESCRI, EMPLDATE, EMPLUSER) VALUES (@p0, @p1, 'ana')", position, new DateTime(2013, 8, 8));
            object group = TestSupport.Sql("SELECT EMPLREFE FROM EmploeeyGroup WHERE EMPLDESCRI = @p0", position);
            using (frmEmploeey form = new frmEmploeey())
            {
                form.Show();
                TestSupport.Find<TextBox>(form, "txtGroup").Text = group.ToString();
                Assert.Equal(0, TestSupport.ClosingMessageBoxes(() => TestSupport.Find<Button>(form, "btnFind").PerformClick()));
                Assert.Equal(position, TestSupport.Find<Label>(form, "lblPosition").Text);
                Assert.Equal("08/08/2013", TestSupport.Find<Label>(form, "lblDate").Text);
                Assert.Equal("ana", TestSupport.Find<Label>(form, "lblUser").Text);
            }
        }

        [Fact]
        public void BadOrUnknownCodesGetAMessage()
        {
            using (frmCompany company = new frmCompany())
            using (frmVendor vendor = new frmVendor())
            using (frmEmploeey group = new frmEmploeey())
            {
                company.Show(); vendor.Show(); group.Show();
                // A negative code raises one message, and neither grid gets a DataSource.
                TestSupport.Find<TextBox>(company, "txtCode").Text = "-5";
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => TestSupport.Find<Button>(company, "btnFind").PerformClick()));
                Assert.Null(TestSupport.Find<DataGridView>(company, "dgvCompany").DataSource);
                TestSupport.Find<TextBox>(vendor, "txtCode").Text = "-5";
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => TestSupport.Find<Button>(vendor, "btnFind").PerformClick()));
                Assert.Null(TestSupport.Find<DataGridView>(vendor, "dgvVendor").DataSource);
                // A non-numeric group and an unmatched group each raise one message. The unmatched
                // one leaves lblPosition empty.
                TestSupport.Find<TextBox>(group, "txtGroup").Text = "x";
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => TestSupport.Find<Button>(group, "btnFind").PerformClick()));
                TestSupport.Find<TextBox>(group, "txtGroup").Text = int.MaxValue.ToString();
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => TestSupport.Find<Button>(group, "btnFind").PerformClick()));
                Assert.Equal("", TestSupport.Find<Label>(group, "lblPosition").Text);
            }
        }
    }
}
