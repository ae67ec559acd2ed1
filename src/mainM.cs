/*
 * Main menu window: it shows the current user name, enables the drop-down menu, then reads the
 * user's level from the Users table to decide whether the maintenance buttons and menu items can
 * be used. Each click handler opens a new non-modal instance of another form, and buttons and menu
 * items often open the same form (the Facturar button and the Invoice item both open frmInvoice).
 * The constructor's order matters: controls exist only after InitializeComponent, and checkUser
 * runs last so its enable and disable settings are the ones that stay.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace solutions
{
    public partial class MainM : Form
    {
        public MainM()
        {
            InitializeComponent();
            // clsGetUser.userName is read as a static value that is already set; a null name just
            // leaves the box empty.
            txtUser.Text = clsGetUser.userName;
            // Under Mono the hosted box is left 1 pixel wide until it is sized after its text is set.
            txtUser.Size = new System.Drawing.Size(148, 33);
            // The designer creates this drop-down disabled, so the menu is unusable until this
            // line runs.
            toolStripMian.Enabled = true;
            // Any database error thrown here leaves the constructor, so the window is not created.
            checkUser();
           
        }

        private void ordenDeCompraYFacturasPorPagarToolStripMenuItem_Click(object sender, EventArgs e)
        {
         
        }

        private void categoriasYCatalogosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCatalog frm = new frmCatalog();
            // Show is non-modal and a new instance is made per click, so repeated clicks open
            // several independent windows.
            frm.Show();
        }

        private void artituclosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fmrItem frm = new fmrItem();
            frm.Show();
        }

        private void personalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEmploeey frm = new frmEmploeey();
            frm.Show();
        }

        private void ordenDeCompraSusFacturasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOrderAndPurchase frm = new frmOrderAndPurchase();
            frm.Show();

        }

     

        

        private void salitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes this window only; what then happens to the program depends on how it was
            // started.
            Close();
        }

        private void btnAcep_Click(object sender, EventArgs e)
        {
            toolStripMian.Enabled = true;

        }

        /// <summary>
        /// Wired to the Invoice menu item (toolStripInvoice) despite its generic name.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmInvoice frm = new frmInvoice();
            frm.Show();
        }

        private void cunsultaFacturasDelCienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFindInvo frm = new frmFindInvo();
            frm.Show();
        }

        private void consultaDeArticulosToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
                frmItemFind frm = new frmItemFind();
                frm.Show();
            
        }

        private void toolStripMian_Click(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtUser_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Wired to the Articulos button; it opens the same form as the Artituclos menu item.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            fmrItem frm = new fmrItem();
            frm.Show();

        }

        private void btnFacturacion_Click(object sender, EventArgs e)
        {
            frmInvoice frm = new frmInvoice();
            frm.Show();
        }

        private void btnCategoAndCatalogo_Click(object sender, EventArgs e)
        {
            frmCatalog frm = new frmCatalog();
            frm.Show();
        }

        private void btnOrdenYFactura_Click(object sender, EventArgs e)
        {
            frmOrderAndPurchase frm = new frmOrderAndPurchase();
            frm.Show();
        }

        private void btnCulsultaArticulo_Click(object sender, EventArgs e)
        {
            frmItemFind frm = new frmItemFind();
            frm.Show();
        }

        private void btnFacturasDelCliente_Click(object sender, EventArgs e)
        {
            frmFindInvo frm = new frmFindInvo();
            frm.Show();
        }

        private void btnVendor_Click(object sender, EventArgs e)
        {
            frmVendor frm = new frmVendor();
            frm.Show();
        }

        private void vendedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmVendor frm = new frmVendor();
            frm.Show();
        }

        private void btnCompany_Click(object sender, EventArgs e)
        {
            frmCompany frm = new frmCompany();
            frm.Show();
        }
        /// <summary>
        /// Looks up the current user's row and sets the maintenance controls from usrLevel; if no
        /// row matches, nothing is changed and the controls keep their designer state, which is
        /// enabled.
        /// </summary>
        private void checkUser()
        {

            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection();
            SolutionsDB db = new SolutionsDB();

            cnn = db.GetSolutionsCnn();
            string procedureString = "Select * from Users  where usrUser = @usrUser";
            System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(procedureString, cnn);
            // A null user name is sent as an empty string so the parameter always carries a value;
            // the query is parameterized, so the name is never pasted into the SQL text.
            command.Parameters.AddWithValue("@usrUser", (object)clsGetUser.userName ?? string.Empty);


            cnn.Open();
            System.Data.SqlClient.SqlDataReader rdr;




            rdr = command.ExecuteReader();

            // Only the first matching row is read, so a duplicate user name uses whichever row the
            // server returns first.
            if (rdr.Read())
            {
                // Level 1 enables the controls below; any other value, such as 0 or 2, disables
                // them.
                if(Convert.ToInt32(rdr["usrLevel"])==1)
                {
                   btnArticulos.Enabled = true;
                    btnCategoAndCatalogo.Enabled = true;
                    btnCompany.Enabled = true;
                    btnOrdenYFactura.Enabled = true;
                    btnVendor.Enabled = true;
                    btnCompany.Enabled = true;
                    artituclosToolStripMenuItem.Enabled = true;
                    categoriasYCatalogosToolStripMenuItem.Enabled = true;
                    ordenDeCompraSusFacturasToolStripMenuItem.Enabled = true;
                    vendedorToolStripMenuItem.Enabled = true;
                }
                else
                {
                    // Billing, the query buttons, and the Personal and Invoice menu items are not
                    // touched, so every user keeps them.
                    btnArticulos.Enabled = false;
                    btnCategoAndCatalogo.Enabled = false;
                    btnCompany.Enabled = false;
                    btnOrdenYFactura.Enabled = false;
                    btnVendor.Enabled = false;
                    btnCompany.Enabled = false;
                    artituclosToolStripMenuItem.Enabled = false;
                    categoriasYCatalogosToolStripMenuItem.Enabled = false;
                    ordenDeCompraSusFacturasToolStripMenuItem.Enabled = false;
                    vendedorToolStripMenuItem.Enabled = false;

                }
            }

            // The reader is closed before its connection.
            rdr.Close();
            cnn.Close();



        }
    }
}
