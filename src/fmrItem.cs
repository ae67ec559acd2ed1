using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace solutions
{
    /// <summary>
    /// Articulos: the items grid, saved to the database and sent to the web shop, and the selected
    /// item's special prices and their history.
    /// </summary>
    public partial class fmrItem : Form
    {
        private clsItems items = new clsItems();
        private clsItemSpecial special;
        private string mItem;

        public fmrItem()
        {
            InitializeComponent();
            try
            {
                gridItems.DataSource = items.geItenDataAll();
                loadSpecials(null);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void loadSpecials(string item)
        {
            mItem = item;
            lblSpecial.Text = "Precios especiales del articulo " + item;
            special = new clsItemSpecial(item);
            special.getItemSpecial();
            gridSpecial.DataSource = special.rtTbl;
            gridHistory.DataSource = new clsItemSpecialHistory(item).getSpecialHistoryTable();
        }

        private void gridItems_CurrentCellChanged(object sender, EventArgs e)
        {
            DataRowView view = gridItems.CurrentRow == null ? null : gridItems.CurrentRow.DataBoundItem as DataRowView;
            bool saved = view != null && (view.Row.RowState == DataRowState.Unchanged || view.Row.RowState == DataRowState.Modified);
            string item = saved ? view.Row["ITEMNUMBER", DataRowVersion.Original].ToString() : null;
            if (item == mItem) return;
            try { loadSpecials(item); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private static bool unidadExists(object unidad)
        {
            clsUnidades uni = new clsUnidades();
            uni.unidadReci = unidad.ToString();
            return uni.getUnidad();
        }

        private static bool isNumber(object value)
        {
            return new clsValidateNumeric(Convert.ToString(value, CultureInfo.InvariantCulture)).number;
        }

        /// <summary>Ends the grid's cell and row edits, so the table holds what was typed.</summary>
        private void endEdit(DataGridView grid, DataTable tbl)
        {
            grid.EndEdit();
            BindingContext[tbl].EndCurrentEdit();
        }

        // The grids take new rows from these buttons, not from a new-row line: Mono's grid adds
        // stray rows there and types into the wrong cell.
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            items.getTbl.Rows.Add(items.getTbl.NewRow());
            gridItems.CurrentCell = gridItems.Rows[gridItems.Rows.Count - 1].Cells[0];
        }

        private void btnNuevoEspecial_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(mItem)) { MessageBox.Show("Seleccione un articulo guardado"); return; }
            DataRow row = special.rtTbl.NewRow();
            row["Item"] = mItem;
            special.rtTbl.Rows.Add(row);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            DataTable tbl = items.getTbl;
            endEdit(gridItems, tbl);
            try
            {
                foreach (DataRow row in tbl.Rows)
                {
                    if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified) continue;
                    string item = row["ITEMNUMBER"].ToString();
                    if (!unidadExists(row["ITEMUNICOMPRA"]) || !unidadExists(row["ITEMUNIVENTA"]))
                    { MessageBox.Show("El articulo " + item + " tiene una unidad que no existe"); return; }
                    if (!isNumber(row["ITEMPRICE"]) || !isNumber(row["ITEMQUANTITY"]) || !isNumber(row["ITEMQTYSELL"]))
                    { MessageBox.Show("El articulo " + item + " debe tener precio y cantidades numericos"); return; }
                    if (row["ITEMDATE"] == DBNull.Value) row["ITEMDATE"] = DateTime.Now;
                    if (row["ITEMUSER"].ToString() == "") row["ITEMUSER"] = clsGetUser.userName;
                }
                DataTable changes = tbl.GetChanges();
                if (changes == null) return;
                items.updateItem(items.getDa, tbl);
                ItemUpdateWebSite web = new ItemUpdateWebSite();
                string result = "";
                foreach (DataRow row in changes.Rows)
                    result += sendItem(web, row) + "\n";
                MessageBox.Show(result);
                gridItems_CurrentCellChanged(this, EventArgs.Empty);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>Sends one added, changed or deleted item to the web shop and returns its answer.</summary>
        private static string sendItem(ItemUpdateWebSite web, DataRow row)
        {
            if (row.RowState == DataRowState.Deleted)
                return web.DeleItem(row["ITEMNUMBER", DataRowVersion.Original].ToString());
            string number = row["ITEMNUMBER"].ToString(), descri = row["ITEMDESCRI"].ToString(), user = row["ITEMUSER"].ToString();
            DateTime date = Convert.ToDateTime(row["ITEMDATE"]);
            decimal quantity = Convert.ToDecimal(row["ITEMQUANTITY"]), sell = Convert.ToDecimal(row["ITEMQTYSELL"]), price = Convert.ToDecimal(row["ITEMPRICE"]);
            int catalog = row["ITEMCATALOG"] == DBNull.Value ? 0 : Convert.ToInt32(row["ITEMCATALOG"]);
            if (row.RowState == DataRowState.Added)
                return web.ItemInsert(descri, date, quantity, 0, sell, price, catalog, user, 0, number, 0, row["ITEMECG"].ToString(),
                    row["ITEMUBICA"].ToString(), row["ITEMUNIVENTA"].ToString(), row["ITEMUNICOMPRA"].ToString(), "");
            return web.ItemUpdate(descri, date, quantity, 0, sell, price, catalog, user, 0, number, 0, row["ITEMECG"].ToString(),
                row["ITEMUBICA"].ToString(), row["ITEMUNIVENTA"].ToString(), row["ITEMUNICOMPRA"].ToString(), "");
        }

        private void btnGuardarEspeciales_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(mItem)) { MessageBox.Show("Seleccione un articulo guardado"); return; }
            DataTable tbl = special.rtTbl;
            endEdit(gridSpecial, tbl);
            try
            {
                foreach (DataRow row in tbl.Rows)
                {
                    if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified) continue;
                    if (!isNumber(row["Price"]) || !isNumber(row["Quantity"]) || !isNumber(row["Condition"]))
                    { MessageBox.Show("Precio, cantidad y condicion deben ser numericos"); return; }
                    if (row["Start Date"] == DBNull.Value || row["End Date"] == DBNull.Value)
                    { MessageBox.Show("Indique fecha de inicio y fin"); return; }
                    if (row["Date"] == DBNull.Value) row["Date"] = DateTime.Now;
                    if (row["User"].ToString() == "") row["User"] = clsGetUser.userName;
                }
                DataRow[] saved = tbl.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified).ToArray();
                new clsUpdateItemSpecial(tbl).getUpdateSpecial();
                clsItemSpecialHistory history = new clsItemSpecialHistory(mItem);
                DataTable hist = history.getSpecialHistoryTable();
                foreach (DataRow row in saved)
                    hist.Rows.Add(row["Item"], row["Start Date"], row["End Date"], row["Date"], row["Price"], row["Quantity"], row["Condition"]);
                history.updateSpecialHistory(hist);
                loadSpecials(mItem);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
