using System;
using System.Globalization;
using System.Windows.Forms;

namespace solutions
{
    /// <summary>
    /// Maintains the categories (CategoryGroup, clsCategory) and the catalog departments
    /// (CatalogDepartment, clsCatalog); a catalog's category is typed by its description.
    /// </summary>
    public partial class frmCatalog : Form
    {
        public frmCatalog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks that the box holds a number; if not, says so and returns false.
        /// </summary>
        private bool isNumber(TextBox txt, string name)
        {
            if (new clsValidateNumeric(txt.Text).number)
                return true;
            MessageBox.Show(name + " debe ser numerico");
            return false;
        }

        /// <summary>
        /// Returns the key of the category whose description is in txtCataCategory, or 0 (with a
        /// message) when none has it.
        /// </summary>
        private int categoryKey()
        {
            clsCategory cate = new clsCategory();
            cate.clsCATEDESCRI = txtCataCategory.Text;
            cate.getCategoryByDescri();
            if (cate.clsCATEREFE == 0)
                MessageBox.Show("No existe la categoria " + txtCataCategory.Text);
            return cate.clsCATEREFE;
        }

        private void btnCateBuscar_Click(object sender, EventArgs e)
        {
            if (!isNumber(txtCateCode, "El codigo")) return;
            try
            {
                clsCategory cate = new clsCategory(Convert.ToInt32(txtCateCode.Text));
                cate.getCateData();
                if (cate.clsCATEREFE == 0)
                    MessageBox.Show("No existe la categoria " + txtCateCode.Text);
                else
                    txtCateDescri.Text = cate.clsCATEDESCRI;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnCateAgregar_Click(object sender, EventArgs e)
        {
            try
            {
                clsCategory cate = new clsCategory();
                cate.clsCATEDESCRI = txtCateDescri.Text;
                cate.clsCATEDATE = DateTime.Now;
                cate.clsCATEUSER = clsGetUser.userName;
                if (cate.insertCategory())
                {
                    cate.getCategoryByDescri();
                    txtCateCode.Text = cate.clsCATEREFE.ToString();
                    MessageBox.Show("Categoria agregada con el codigo " + txtCateCode.Text);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnCateActualizar_Click(object sender, EventArgs e)
        {
            if (!isNumber(txtCateCode, "El codigo")) return;
            try
            {
                clsCategory cate = new clsCategory(Convert.ToInt32(txtCateCode.Text));
                cate.clsCATEDESCRI = txtCateDescri.Text;
                cate.clsCATEDATE = DateTime.Now;
                cate.clsCATEUSER = clsGetUser.userName;
                MessageBox.Show(cate.updateCatalog() ? "Categoria actualizada" : "No existe la categoria " + txtCateCode.Text);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnCateBorrar_Click(object sender, EventArgs e)
        {
            if (!isNumber(txtCateCode, "El codigo")) return;
            try
            {
                clsCategory cate = new clsCategory(Convert.ToInt32(txtCateCode.Text));
                MessageBox.Show(cate.deleteCategory() ? "Categoria borrada" : "No existe la categoria " + txtCateCode.Text);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnCataBuscar_Click(object sender, EventArgs e)
        {
            if (!isNumber(txtCataCode, "El codigo")) return;
            try
            {
                clsCatalog cata = new clsCatalog(Convert.ToInt64(txtCataCode.Text));
                cata.getCataData();
                if (cata.clsCATAREFE == 0)
                {
                    MessageBox.Show("No existe el catalogo " + txtCataCode.Text);
                    return;
                }
                txtCataDescri.Text = cata.clsCATADESCRI;
                txtCataTax.Text = cata.clsCATATAX.ToString(CultureInfo.InvariantCulture);
                clsCategory cate = new clsCategory((int)cata.clsCATACATEGORY);
                cate.getCateData();
                txtCataCategory.Text = cate.clsCATEDESCRI;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnCataAgregar_Click(object sender, EventArgs e)
        {
            if (!isNumber(txtCataTax, "El ITBIS %")) return;
            try
            {
                int category = categoryKey();
                if (category == 0) return;
                clsCatalog cata = new clsCatalog();
                cata.clsCATADESCRI = txtCataDescri.Text;
                cata.clsCATADATE = DateTime.Now;
                cata.clsCATAUSER = clsGetUser.userName;
                cata.clsCATACATEGORY = category;
                cata.clsCATATAX = Convert.ToDouble(txtCataTax.Text, CultureInfo.InvariantCulture);
                if (cata.insertCatalog())
                    MessageBox.Show("Catalogo agregado");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnCataActualizar_Click(object sender, EventArgs e)
        {
            if (!isNumber(txtCataCode, "El codigo") || !isNumber(txtCataTax, "El ITBIS %")) return;
            try
            {
                int category = categoryKey();
                if (category == 0) return;
                clsCatalog cata = new clsCatalog(Convert.ToInt64(txtCataCode.Text));
                cata.clsCATADESCRI = txtCataDescri.Text;
                cata.clsCATADATE = DateTime.Now;
                cata.clsCATAUSER = clsGetUser.userName;
                cata.clsCATACATEGORY = category;
                cata.clsCATATAX = Convert.ToDouble(txtCataTax.Text, CultureInfo.InvariantCulture);
                MessageBox.Show(cata.updateCatalog() ? "Catalogo actualizado" : "No existe el catalogo " + txtCataCode.Text);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void btnCataBorrar_Click(object sender, EventArgs e)
        {
            if (!isNumber(txtCataCode, "El codigo")) return;
            try
            {
                clsCatalog cata = new clsCatalog(Convert.ToInt64(txtCataCode.Text));
                MessageBox.Show(cata.deleteCatalog() ? "Catalogo borrado" : "No existe el catalogo " + txtCataCode.Text);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
