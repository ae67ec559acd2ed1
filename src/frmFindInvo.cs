/*
 * Looks up one typed invoice number and fills the form from four data classes in turn: the header
 * class gives customer, date, status and amounts, the detail class fills the lines grid, the
 * payments class fills the payments grid, and the balance class gives the paid and owed figures.
 * Any exception along the way ends as a message box, leaving whatever was filled so far.
 */
using System;
using System.Windows.Forms;

namespace solutions
{
    /// <summary>
    /// Consulta facturas del cliente: shows one customer invoice with its lines, its payments and
    /// what is still owed.
    /// </summary>
    public partial class frmFindInvo : Form
    {
        public frmFindInvo()
        {
            InitializeComponent();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Every output box and both grids are cleared first, so a lookup that fails or finds
            // nothing never leaves the previous invoice on screen.
            foreach (TextBox txt in new[] { txtCustName, txtRNC, txtDate, txtStatus, txtSubtotal, txtItbis, txtTotal, txtPaid, txtBalance })
                txt.Text = "";
            gridLines.DataSource = null;
            gridPayments.DataSource = null;
            string invoice = txtInvoice.Text.Trim();
            try
            {
                clsInvoiceCH head = new clsInvoiceCH(invoice);
                head.getInvoiceCHData();
                // An empty header table means the number is unknown; the form stays blank and the
                // lines, payments and balance queries are not run.
                if (head.tblInvoiceCH.Rows.Count == 0)
                {
                    MessageBox.Show("La factura " + invoice + " no existe");
                    return;
                }
                txtCustName.Text = head.invchCustName;
                txtRNC.Text = head.invchRNC;
                txtDate.Text = head.invchDateTime.ToString("dd/MM/yyyy HH:mm");
                txtStatus.Text = head.invchStatus;
                txtSubtotal.Text = head.invchSubtotal.ToString("N2");
                txtItbis.Text = head.invchTaxes.ToString("N2");
                txtTotal.Text = head.invchTotal.ToString("N2");

                clsInvoiceCD lines = new clsInvoiceCD(invoice);
                lines.getInvoiceCDData();
                gridLines.DataSource = lines.tblInvoiceCD;
                gridLines.AutoResizeColumns();

                clsInvoiceCpayments payments = new clsInvoiceCpayments(invoice);
                payments.getPayments();
                gridPayments.DataSource = payments.tbl;
                gridPayments.AutoResizeColumns();

                // The paid and balance figures are read straight after construction, with no
                // separate load call like the other three classes need.
                clsCustBalance balance = new clsCustBalance(invoice);
                txtPaid.Text = balance.paid.ToString("N2");
                txtBalance.Text = balance.Balance.ToString("N2");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
