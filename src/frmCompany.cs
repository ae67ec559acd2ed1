using System;
using System.Data;
using System.Windows.Forms;

namespace solutions
{
    public partial class frmCompany : Form
    {
        private clsCompany company;

        public frmCompany()
        {
            InitializeComponent();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            findCompany();
        }

        /// <summary>
        /// Loads the company by RNC when one is typed, else by code. A company not found still gives
        /// the empty table with its columns, so a new one can be added to it.
        /// </summary>
        private void findCompany()
        {
            string rnc = txtRNC.Text.Trim();
            if (rnc == "" && !new clsValidateNumeric(txtCode.Text.Trim()).number)
            {
                MessageBox.Show("Escriba un codigo numerico o un RNC");
                return;
            }
            try
            {
                clsCompany found = rnc != "" ? new clsCompany(rnc) : new clsCompany(int.Parse(txtCode.Text.Trim()));
                bool exists = found.getCompany();
                company = found;
                dgvCompany.DataSource = company.getTable;
                if (!exists) MessageBox.Show("La compañia no existe");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Adds a row for a new company with today's date and the user. The grid's own new row is off:
        /// Mono's grid commits a blank row each time it is entered.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (company == null) return;
            DataRow row = company.getTable.NewRow();
            row["Fecha Creacion"] = DateTime.Now;
            row["Usuario Creador"] = clsGetUser.userName;
            company.getTable.Rows.Add(row);
        }

        /// <summary>Saves the grid; after a new company its code is shown and the company loaded by it.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (company == null) return;
            dgvCompany.EndEdit();
            BindingContext[company.getTable].EndCurrentEdit();
            try
            {
                bool added = company.getTable.Select("", "", DataViewRowState.Added).Length > 0;
                company.updateCompany(company.getTable);
                if (added)
                {
                    MessageBox.Show("Compañia guardada con el codigo " + company.rtnRefe);
                    txtRNC.Text = "";
                    txtCode.Text = company.rtnRefe.ToString();
                    findCompany();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>Mono's grid takes no focus when clicked, so Delete and the arrow keys would not reach it.</summary>
        private void dgvCompany_MouseDown(object sender, MouseEventArgs e)
        {
            dgvCompany.Focus();
        }
    }
}
