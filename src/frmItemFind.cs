using System;
using System.Windows.Forms;

namespace solutions
{
    /// <summary>
    /// Consulta de Articulos: shows one item with the ITBIS rate of its catalog department and the
    /// special price running today, if any.
    /// </summary>
    public partial class frmItemFind : Form
    {
        public frmItemFind()
        {
            InitializeComponent();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            foreach (TextBox txt in new[] { txtDescri, txtPrice, txtItbis, txtStock, txtUbica, txtECG, txtSpecialPrice, txtSpecialTo })
                txt.Text = "";
            try
            {
                clsItems item = new clsItems();
                // geItenData joins CatalogDepartment, so an item without a department is not found.
                if (!item.geItenData(txtItem.Text))
                {
                    MessageBox.Show("El articulo " + txtItem.Text.Trim() + " no existe");
                    return;
                }
                txtDescri.Text = item.clsITEMDESCRI;
                txtPrice.Text = item.clsITEMPRICE.ToString("N2");
                txtItbis.Text = item.clsCATATAX.ToString("N2");
                txtStock.Text = item.clsITEMQUANTITY.ToString("N2");
                txtUbica.Text = item.clsITEMUBICA;
                txtECG.Text = item.clsITEMECG;

                clsItemSpecial special = new clsItemSpecial(txtItem.Text.Trim(), DateTime.Today);
                special.getItemSpecial();
                if (special.itemFound)
                {
                    txtSpecialPrice.Text = special.clsPrice.ToString("N2");
                    txtSpecialTo.Text = special.clsEndDate.ToString("dd/MM/yyyy");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
