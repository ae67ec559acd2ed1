using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace solutions
{
    /// <summary>
    /// A supplier's purchase order (header and lines, receiving raises stock) and the supplier's
    /// invoices of that order with their lines.
    /// </summary>
    public partial class frmOrderAndPurchase : Form
    {
        private clsOrders order;
        private clsOrderDetails orderDetails;
        private clsInvoice invoice;
        private clsInvoiceDetails invoiceDetails;
        // The order found in the database (0 when it does not exist yet) and the invoice whose
        // lines are shown (0 for none).
        private int mOrder;
        private int mInvoice;

        public frmOrderAndPurchase()
        {
            InitializeComponent();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (!new clsValidateNumeric(txtOrder.Text).number)
            {
                MessageBox.Show("Numero de orden no valido");
                return;
            }
            try
            {
                searchOrder(int.Parse(txtOrder.Text));
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// An order number that does not exist yet (e.g. 0) gives empty tables with the columns,
        /// where a new order is entered.
        /// </summary>
        private void searchOrder(int pOrder)
        {
            order = new clsOrders(pOrder);
            order.getOrderData();
            mOrder = order.clsORDEREFE;
            gridOrder.DataSource = order.rtnDs.Tables["Table"];
            clsVendor vendor = new clsVendor(order.clsORDEVENDOR);
            lblVendor.Text = vendor.getVendor() ? vendor.vendorName : "";
            orderDetails = new clsOrderDetails(pOrder);
            orderDetails.getOrderDetailsData();
            gridOrderDetails.DataSource = orderDetails.tblOrderD;
            searchInvoices();
        }

        private void searchInvoices()
        {
            invoice = new clsInvoice { proOrder = mOrder };
            invoice.getInvoiceData();
            mInvoice = -1;
            gridInvoice.DataSource = invoice.tbl;
            gridInvoice_SelectionChanged(null, EventArgs.Empty);
        }

        /// <summary>Shows the lines of the selected invoice when the selection moves to another one.</summary>
        private void gridInvoice_SelectionChanged(object sender, EventArgs e)
        {
            DataRowView row = gridInvoice.CurrentRow == null ? null : gridInvoice.CurrentRow.DataBoundItem as DataRowView;
            int code = row != null && row["Codigo Factuta"] != DBNull.Value ? Convert.ToInt32(row["Codigo Factuta"]) : 0;
            if (invoice == null || code == mInvoice) return;
            mInvoice = code;
            try
            {
                invoiceDetails = new clsInvoiceDetails(mInvoice);
                invoiceDetails.getInvoiceDetails();
                gridInvoiceDetails.DataSource = invoiceDetails.tbl;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        // The grids' own new row is off (Mono's grid commits a blank row each time it is entered):
        // these buttons add a row with its defaults to the grid's table.
        private void btnAddOrder_Click(object sender, EventArgs e)
        {
            addRow(gridOrder, "tORDEREFE", 0, "tORDEDATE", DateTime.Now, "tORDEUSER", clsGetUser.userName);
        }

        private void btnAddOrderDetails_Click(object sender, EventArgs e)
        {
            addRow(gridOrderDetails, "Fecha Orden", DateTime.Now, "Recibido Hoy", 0);
        }

        private void btnAddInvoice_Click(object sender, EventArgs e)
        {
            if (mOrder == 0) MessageBox.Show("Busque una orden guardada primero");
            else addRow(gridInvoice, "Numero Orden", mOrder, "Fecha Factura", DateTime.Now, "Usuario Creador", clsGetUser.userName);
        }

        private void btnAddInvoiceDetails_Click(object sender, EventArgs e)
        {
            if (mInvoice <= 0) MessageBox.Show("Seleccione una factura guardada");
            else addRow(gridInvoiceDetails, "Numero Factura", mInvoice);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (order == null)
            {
                MessageBox.Show("Busque una orden primero");
                return;
            }
            try
            {
                clsUpdateOrders updOrder = new clsUpdateOrders(order.rtDa, endEdit(gridOrder));
                updOrder.getUpdateData();
                int number = updOrder.clsReturnOrder > 0 ? updOrder.clsReturnOrder : mOrder;
                if (number == 0)
                {
                    MessageBox.Show("La orden necesita su encabezado");
                    return;
                }

                // What "Recibido Hoy" adds: a new line's value, a changed line's difference. Stock
                // is raised once the lines are saved; new lines take the number of a new order.
                DataTable tblLines = endEdit(gridOrderDetails);
                List<KeyValuePair<string, decimal>> received = new List<KeyValuePair<string, decimal>>();
                foreach (DataRow r in tblLines.Rows)
                {
                    decimal added = 0;
                    if (r.RowState == DataRowState.Added)
                    {
                        r["Numero Orden"] = number;
                        added = quantity(r["Recibido Hoy"]);
                    }
                    else if (r.RowState == DataRowState.Modified)
                        added = quantity(r["Recibido Hoy"]) - quantity(r["Recibido Hoy", DataRowVersion.Original]);
                    if (added != 0) received.Add(new KeyValuePair<string, decimal>(r["Codigo Articulo"].ToString(), added));
                }
                new clsUpdateOrderDetails(orderDetails.rtnDa, tblLines).getUpdateData();
                clsItems items = new clsItems();
                foreach (KeyValuePair<string, decimal> item in received)
                    items.UpdateQuantity(item.Key, item.Value);

                txtOrder.Text = number.ToString();
                searchOrder(number);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnGuardarFactura_Click(object sender, EventArgs e)
        {
            if (mOrder == 0)
            {
                MessageBox.Show("Busque una orden guardada primero");
                return;
            }
            try
            {
                new clsInvoiceUpdate(endEdit(gridInvoice));
                searchInvoices();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnGuardarDetalle_Click(object sender, EventArgs e)
        {
            if (mInvoice <= 0)
            {
                MessageBox.Show("Seleccione una factura guardada");
                return;
            }
            try
            {
                invoiceDetails.updateInvoiceDetails(endEdit(gridInvoiceDetails));
                invoiceDetails.getInvoiceDetails();
                gridInvoiceDetails.DataSource = invoiceDetails.tbl;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private static void addRow(DataGridView grid, params object[] namesAndValues)
        {
            DataTable tbl = grid.DataSource as DataTable;
            if (tbl == null) return;
            DataRow r = tbl.NewRow();
            for (int i = 0; i < namesAndValues.Length; i += 2) r[(string)namesAndValues[i]] = namesAndValues[i + 1];
            tbl.Rows.Add(r);
        }

        /// <summary>Commits the grid's pending cell and row to its table and returns the table.</summary>
        private DataTable endEdit(DataGridView grid)
        {
            grid.EndEdit();
            DataTable tbl = (DataTable)grid.DataSource;
            BindingContext[tbl].EndCurrentEdit();
            return tbl;
        }

        /// <summary>Mono's grid takes no focus when clicked, so Delete and the arrow keys would not reach it.</summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            ((DataGridView)sender).Focus();
        }

        private static decimal quantity(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }
    }
}
