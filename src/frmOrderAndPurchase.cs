using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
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

        // Mono's DataGridView leaves this flag set when the user clicks away from the row for
        // adding; the grid then shows its last real row as that row. It is cleared before binding
        // (the field does not exist on .NET, where nothing is done).
        private static readonly FieldInfo newRowEditing =
            typeof(DataGridView).GetField("new_row_editing", BindingFlags.NonPublic | BindingFlags.Instance);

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
            bind(gridOrder, order.rtnDs.Tables["Table"]);
            clsVendor vendor = new clsVendor(order.clsORDEVENDOR);
            lblVendor.Text = vendor.getVendor() ? vendor.vendorName : "";
            orderDetails = new clsOrderDetails(pOrder);
            orderDetails.getOrderDetailsData();
            bind(gridOrderDetails, orderDetails.tblOrderD);
            searchInvoices();
        }

        private void searchInvoices()
        {
            invoice = new clsInvoice { proOrder = mOrder };
            invoice.getInvoiceData();
            mInvoice = -1;
            bind(gridInvoice, invoice.tbl);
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
                bind(gridInvoiceDetails, invoiceDetails.tbl);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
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
                DataTable tblOrder = endEdit(gridOrder);
                foreach (DataRow r in tblOrder.Select(null, null, DataViewRowState.Added))
                {
                    r["tORDEREFE"] = 0;
                    if (r["tORDEDATE"] == DBNull.Value) r["tORDEDATE"] = DateTime.Now;
                    if (r["tORDEUSER"].ToString().Trim() == "") r["tORDEUSER"] = clsGetUser.userName;
                }
                clsUpdateOrders updOrder = new clsUpdateOrders(order.rtDa, tblOrder);
                updOrder.getUpdateData();
                int number = updOrder.clsReturnOrder > 0 ? updOrder.clsReturnOrder : mOrder;
                if (number == 0)
                {
                    MessageBox.Show("La orden necesita su encabezado");
                    return;
                }

                // What "Recibido Hoy" adds: a new line's value, a changed line's difference. Stock
                // is raised once the lines are saved.
                DataTable tblLines = endEdit(gridOrderDetails);
                List<KeyValuePair<string, decimal>> received = new List<KeyValuePair<string, decimal>>();
                foreach (DataRow r in tblLines.Rows)
                {
                    decimal added = 0;
                    if (r.RowState == DataRowState.Added)
                    {
                        r["Numero Orden"] = number;
                        if (r["Fecha Orden"] == DBNull.Value) r["Fecha Orden"] = DateTime.Now;
                        if (r["Recibido Hoy"] == DBNull.Value) r["Recibido Hoy"] = 0;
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
                foreach (DataRow r in endEdit(gridInvoice).Select(null, null, DataViewRowState.Added))
                {
                    r["Numero Orden"] = mOrder;
                    if (r["Fecha Factura"] == DBNull.Value) r["Fecha Factura"] = DateTime.Now;
                    if (r["Usuario Creador"].ToString().Trim() == "") r["Usuario Creador"] = clsGetUser.userName;
                }
                new clsInvoiceUpdate(invoice.tbl);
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
                foreach (DataRow r in endEdit(gridInvoiceDetails).Select(null, null, DataViewRowState.Added))
                    r["Numero Factura"] = mInvoice;
                invoiceDetails.updateInvoiceDetails(invoiceDetails.tbl);
                invoiceDetails.getInvoiceDetails();
                bind(gridInvoiceDetails, invoiceDetails.tbl);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void bind(DataGridView grid, DataTable tbl)
        {
            grid.DataSource = null;
            if (newRowEditing != null) newRowEditing.SetValue(grid, false);
            grid.DataSource = tbl;
        }

        /// <summary>
        /// Commits the grid's pending cell and row to its table, drops the rows left blank (Mono's
        /// grid commits its row for adding when the user clicks away), and returns the table.
        /// </summary>
        private DataTable endEdit(DataGridView grid)
        {
            grid.EndEdit();
            DataTable tbl = (DataTable)grid.DataSource;
            BindingContext[tbl].EndCurrentEdit();
            bind(grid, null);
            foreach (DataRow r in tbl.Select(null, null, DataViewRowState.Added))
                if (r.ItemArray.All(v => v == DBNull.Value)) tbl.Rows.Remove(r);
            bind(grid, tbl);
            return tbl;
        }

        private static decimal quantity(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }
    }
}
