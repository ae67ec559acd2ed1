using System;
using System.Windows.Forms;

namespace solutions
{
    public partial class frmVendor : Form
    {
        private clsVendor vendor;

        public frmVendor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the seller by code. One not found still gives the empty table with its columns, so
        /// a new seller can be added to it.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            if (!new clsValidateNumeric(txtCode.Text.Trim()).number)
            {
                MessageBox.Show("Escriba un codigo numerico");
                return;
            }
            try
            {
                clsVendor found = new clsVendor(int.Parse(txtCode.Text.Trim()));
                lblVendorName.Text = found.getVendor() ? found.vendorName : "El vendedor no existe";
                vendor = found;
                dgvVendor.DataSource = vendor.getTable;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>Adds a row for a new seller (the grid's own new row is off, as in frmCompany).</summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (vendor == null) return;
            vendor.getTable.Rows.Add(vendor.getTable.NewRow());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (vendor == null) return;
            dgvVendor.EndEdit();
            BindingContext[vendor.getTable].EndCurrentEdit();
            try
            {
                vendor.updateVendor(vendor.getTable);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>Mono's grid takes no focus when clicked, so Delete and the arrow keys would not reach it.</summary>
        private void dgvVendor_MouseDown(object sender, MouseEventArgs e)
        {
            dgvVendor.Focus();
        }
    }
}
