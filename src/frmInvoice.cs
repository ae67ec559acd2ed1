/*
 * Builds a sale in memory and then saves it. The lines live in one detail table held in m_lines
 * and bound to the grid; adding a line computes its tax and total, and each change refreshes the
 * totals boxes from that table. Facturar checks the receipt type, RNC, lines, payment and seller
 * in that order, and only then advances the sequence, inserts the header, stamps and saves the
 * lines, records the payment and reads back the balance. It finally swaps in a fresh line table
 * and prints from the saved one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace solutions
{
    /// <summary>
    /// Customer invoice: receipt type, customer, seller and lines; Facturar takes the next number of
    /// the type, saves header, lines (stock falls) and payment, shows the balance and prints the receipt.
    /// </summary>
    public partial class frmInvoice : Form
    {
        /// <summary>
        /// Holds the current sale's lines; newLines replaces it after each saved invoice, so code
        /// keeping the old table, as printing does, still sees the saved lines.
        /// </summary>
        private clsInvoiceCD m_lines;

        public frmInvoice()
        {
            InitializeComponent();
            newLines();
        }

        private void newLines()
        {
            // The detail table is loaded with an empty invoice number, and the new sale's lines
            // are added to that table.
            m_lines = new clsInvoiceCD("");
            m_lines.getInvoiceCDData();
            // Removing a row in the grid raises RowDeleted, which keeps the totals in step; rows
            // added in btnAgregar_Click call showTotals themselves.
            m_lines.tblInvoiceCD.RowDeleted += delegate { showTotals(); };
            dgvLineas.DataSource = m_lines.tblInvoiceCD;
            showTotals();
        }

        /// <summary>
        /// Runs after each binding, including the one in newLines, so every fresh table gets the
        /// same hidden columns and Spanish headers; each name used here must exist in the detail
        /// table, since a missing name gives a null column.
        /// </summary>
        private void dgvLineas_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (string col in new[] { "INVCREFE", "INVCINVOICE", "INVCDATETIME", "ITEMUBICA", "ITEMECG" })
                dgvLineas.Columns[col].Visible = false;
            dgvLineas.Columns["INVCITEM"].HeaderText = "Artículo";
            dgvLineas.Columns["INVCITEMDESCRI"].HeaderText = "Descripción";
            dgvLineas.Columns["INVCITEMDESCRI"].Width = 250;
            dgvLineas.Columns["INVCQTY"].HeaderText = "Cantidad";
            dgvLineas.Columns["INVCPRICE"].HeaderText = "Precio";
            dgvLineas.Columns["INVCTAXES"].HeaderText = "ITBIS";
            dgvLineas.Columns["INVCTOTAL"].HeaderText = "Total";
        }

        /// <summary>
        /// Adds one money column over the lines still present; deleted rows are skipped because
        /// reading a field of a deleted DataRow throws.
        /// </summary>
        private decimal sum(string col)
        {
            decimal total = 0;
            foreach (DataRow r in m_lines.tblInvoiceCD.Rows)
                if (r.RowState != DataRowState.Deleted) total += Convert.ToDecimal(r[col]);
            return total;
        }

        private void showTotals()
        {
            // Subtotal is derived, not summed: with one line of total 236.00 and tax 36.00 the
            // boxes show 36.00, 236.00 and 200.00. These texts are what Facturar later passes to
            // printing.
            txtItbis.Text = sum("INVCTAXES").ToString("0.00");
            txtTotal.Text = sum("INVCTOTAL").ToString("0.00");
            txtSubtotal.Text = (sum("INVCTOTAL") - sum("INVCTAXES")).ToString("0.00");
        }

        /// <summary>The receipt type of txtTipo, or null (with a message) when it is not numeric or does not exist.</summary>
        private clsSecufactura findTipo()
        {
            // Cleared first so a failed lookup never shows the previous type's description.
            lblTipoDescri.Text = "";
            if (!new clsValidateNumeric(txtTipo.Text).number)
            {
                MessageBox.Show("Escriba el tipo de comprobante (numerico)");
                return null;
            }
            int type = Convert.ToInt32(txtTipo.Text);
            // A result of "X" from the RNC check is how this code tells an unknown receipt type.
            if (new clsHasRNC().RNC(type) == "X")
            {
                MessageBox.Show("No existe el tipo de comprobante " + type);
                return null;
            }
            clsSecufactura secu = new clsSecufactura(type);
            secu.getInvoiceSecu();
            // The same "Y" flag shown here is what btnFacturar_Click uses to demand an RNC.
            lblTipoDescri.Text = secu.Descri.Trim() + " (" + secu.CF.Trim() + ")" + (secu.RNC_Y_N == "Y" ? ", requiere RNC" : "");
            return secu;
        }

        /// <summary>The seller's name ("" when no code is given), or null (with a message) when the code is wrong.</summary>
        private string findVendor()
        {
            lblVendedorNombre.Text = "";
            // A blank code is allowed and returns an empty name, which btnFacturar_Click accepts
            // as no seller; only null stops the sale.
            if (txtVendedor.Text.Trim() == "") return "";
            if (!new clsValidateNumeric(txtVendedor.Text).number)
            {
                MessageBox.Show("El codigo de vendedor debe ser numerico");
                return null;
            }
            clsVendor vendor = new clsVendor(Convert.ToInt32(txtVendedor.Text));
            if (!vendor.getVendor())
            {
                MessageBox.Show("El vendedor no existe");
                return null;
            }
            lblVendedorNombre.Text = vendor.vendorName.Trim();
            return lblVendedorNombre.Text;
        }

        private void btnTipo_Click(object sender, EventArgs e)
        {
            try { findTipo(); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnVendedor_Click(object sender, EventArgs e)
        {
            try { findVendor(); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnRnc_Click(object sender, EventArgs e)
        {
            if (txtRnc.Text.Trim() == "") return;
            try
            {
                clsRNC rnc = new clsRNC(txtRnc.Text);
                // An unknown RNC is not an error here; btnFacturar_Click saves it later with the
                // typed company name.
                if (rnc.getRNC())
                    txtCompania.Text = rnc.rncCompanyName.Trim();
                else
                    MessageBox.Show("RNC nuevo: escriba el nombre de la compañia; se guardara al facturar");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            if (!new clsValidateNumeric(txtCantidad.Text).number)
            {
                MessageBox.Show("La cantidad debe ser numerica");
                return;
            }
            try
            {
                // Parsed with the invariant culture, so the decimal separator is a point whatever
                // the machine's settings.
                decimal qty = decimal.Parse(txtCantidad.Text, CultureInfo.InvariantCulture);
                clsItems item = new clsItems();
                if (!item.geItenData(txtArticulo.Text))
                {
                    MessageBox.Show("El articulo " + txtArticulo.Text.Trim() + " no existe");
                    return;
                }
                decimal price = item.clsITEMPRICE;
                // A special price for this item on today's date replaces the catalogue price when
                // one is found.
                clsItemSpecial special = new clsItemSpecial(txtArticulo.Text.Trim(), DateTime.Today);
                special.getItemSpecial();
                if (special.itemFound) price = Convert.ToDecimal(special.clsPrice);
                // Tax is a percentage of the line amount rounded to cents: quantity 3 at 10.50
                // with tax 18 gives 31.50 * 18 / 100 = 5.67, and the line total is 31.50 + 5.67 =
                // 37.17.
                decimal taxes = Math.Round(qty * price * item.clsCATATAX / 100, 2);
                DataRow row = m_lines.tblInvoiceCD.NewRow();
                row["INVCITEM"] = txtArticulo.Text.Trim();
                row["INVCITEMDESCRI"] = item.clsITEMDESCRI.Trim();
                row["INVCQTY"] = qty;
                row["INVCPRICE"] = price;
                row["INVCTAXES"] = taxes;
                row["INVCTOTAL"] = Math.Round(qty * price, 2) + taxes;
                m_lines.tblInvoiceCD.Rows.Add(row);
                showTotals();
                // The inputs are cleared only after a successful add, so a refused item or
                // quantity stays on screen for correction.
                txtArticulo.Text = "";
                txtCantidad.Text = "";
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnFacturar_Click(object sender, EventArgs e)
        {
            try
            {
                // Each check returns before the sequence is advanced, so a sale refused by a check
                // takes no invoice number.
                clsSecufactura secu = findTipo();
                if (secu == null) return;
                string rnc = txtRnc.Text.Trim();
                string company = txtCompania.Text.Trim();
                string customer = txtCliente.Text.Trim();
                if (secu.RNC_Y_N == "Y" && rnc == "")
                {
                    MessageBox.Show("Este comprobante requiere el RNC del cliente");
                    return;
                }
                // Select() with no filter returns only current rows, so lines deleted in the grid
                // do not count.
                if (m_lines.tblInvoiceCD.Select().Length == 0)
                {
                    MessageBox.Show("Agregue articulos a la factura");
                    return;
                }
                if (!new clsValidateNumeric(txtPago.Text).number)
                {
                    MessageBox.Show("El monto pagado debe ser numerico");
                    return;
                }
                decimal paid = decimal.Parse(txtPago.Text, CultureInfo.InvariantCulture);
                string vendor = findVendor();
                if (vendor == null) return;
                // A known RNC replaces any typed company name with the stored one; an unknown RNC
                // needs a typed name and is then added to the RNC table before the invoice is
                // saved.
                if (rnc != "")
                {
                    clsRNC clRnc = new clsRNC(rnc);
                    if (clRnc.getRNC())
                        company = clRnc.rncCompanyName.Trim();
                    else if (company == "")
                    {
                        MessageBox.Show("RNC nuevo: escriba el nombre de la compañia");
                        return;
                    }
                    else
                    {
                        DataRow rncRow = clRnc.getTable.NewRow();
                        rncRow["RNC Cliente"] = rnc;
                        rncRow["Nombre Compania"] = company;
                        clRnc.getTable.Rows.Add(rncRow);
                        clRnc.updateRNC(clRnc.getTable);
                    }
                }
                decimal taxes = sum("INVCTAXES"), total = sum("INVCTOTAL");
                // Paying 100.00 on a total of 236.00 gives Credito; paying 236.00 or more gives
                // Contado.
                string status = paid >= total ? "Contado" : "Credito";

                // The sequence is advanced only here, after every check, and the invoice number is
                // then read from the same object.
                int secuencia = secu.Updatesecu();
                string invoice = secu.stringInvoice;

                clsInvoiceCH header = new clsInvoiceCH(invoice);
                // Loading the header for the new number gives the table the new row goes into; the
                // InsertCommand below binds each parameter to a column of that row by name, so
                // Update sends the added row as one INSERT.
                header.getInvoiceCHData();
                DataRow h = header.tblInvoiceCH.NewRow();
                h["INVCHINVOICE"] = invoice;
                h["INVCHSECUENCIA"] = secuencia;
                h["INVCHDATETIME"] = DateTime.Now;
                h["INVCHCUSTID"] = rnc;
                // With an RNC the stored name is the company's, otherwise the consumer name from
                // Cliente; both cashier fields get the logged-in user name.
                h["INVCHCUSTNAME"] = rnc != "" ? company : customer;
                h["INVCHRNC"] = rnc;
                h["INVCHCACHIERNAME"] = clsGetUser.userName;
                h["INVCHCACHIERID"] = clsGetUser.userName;
                h["INVCHSUBTOTAL"] = total - taxes;
                h["INVCHTAXES"] = taxes;
                h["INVCHTOTAL"] = total;
                h["INVCHSTATUS"] = status;
                header.tblInvoiceCH.Rows.Add(h);
                string sql = "INSERT INTO InvoiceCustH (INVCHINVOICE,INVCHSECUENCIA,INVCHDATETIME,INVCHCUSTID,INVCHCUSTNAME,INVCHRNC,INVCHCACHIERNAME,INVCHCACHIERID,INVCHSUBTOTAL,INVCHTAXES,INVCHTOTAL,INVCHSTATUS)"
                    + " VALUES(@invoice,@secuencia,@dateTime,@custID,@custName,@rnc,@cachierName,@cachierID,@subtotal,@taxes,@total,@status)";
                header.dainvCH.InsertCommand = new SqlCommand(sql, new SolutionsDB().GetSolutionsCnn());
                SqlParameterCollection param = header.dainvCH.InsertCommand.Parameters;
                param.Add("@invoice", SqlDbType.Char, 0, "INVCHINVOICE");
                param.Add("@secuencia", SqlDbType.Int, 0, "INVCHSECUENCIA");
                param.Add("@dateTime", SqlDbType.DateTime, 0, "INVCHDATETIME");
                param.Add("@custID", SqlDbType.Char, 0, "INVCHCUSTID");
                param.Add("@custName", SqlDbType.Char, 0, "INVCHCUSTNAME");
                param.Add("@rnc", SqlDbType.Char, 0, "INVCHRNC");
                param.Add("@cachierName", SqlDbType.Char, 0, "INVCHCACHIERNAME");
                param.Add("@cachierID", SqlDbType.Char, 0, "INVCHCACHIERID");
                param.Add("@subtotal", SqlDbType.Decimal, 0, "INVCHSUBTOTAL");
                param.Add("@taxes", SqlDbType.Decimal, 0, "INVCHTAXES");
                param.Add("@total", SqlDbType.Decimal, 0, "INVCHTOTAL");
                param.Add("@status", SqlDbType.Char, 0, "INVCHSTATUS");
                header.dainvCH.Update(header.tblInvoiceCH);

                // Every current line is stamped with the new number and time before the detail
                // update saves them.
                foreach (DataRow r in m_lines.tblInvoiceCD.Select())
                {
                    r["INVCINVOICE"] = invoice;
                    r["INVCDATETIME"] = DateTime.Now;
                }
                new clsInvoiceCDUpdate(m_lines.rtnDa, m_lines.tblInvoiceCD);
                new clsPayments(invoice, Convert.ToDouble(paid));
                // The balance is read only after the payment has been recorded.
                clsCustBalance balance = new clsCustBalance(invoice);
                txtFactura.Text = invoice;
                txtPagado.Text = balance.paid.ToString("0.00");
                txtBalance.Text = balance.Balance.ToString("0.00");
                // The saved table and the totals texts are captured before newLines, which swaps
                // in a new table and resets the totals boxes to 0.00; printing uses the captured
                // values.
                DataTable printed = m_lines.tblInvoiceCD;
                string subtotal = txtSubtotal.Text, itbis = txtItbis.Text, totalText = txtTotal.Text;
                newLines();
                // The type and seller boxes are not cleared, so they carry over to the next sale.
                txtPago.Text = txtRnc.Text = txtCompania.Text = txtCliente.Text = "";
                new clsPrintInvoice(invoice, rnc, company, customer, vendor, status, subtotal, itbis, totalText, printed);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
