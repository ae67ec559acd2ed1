/*
 * Looks up a group by the number typed and fills the position, date and user labels from it, with
 * a message for non-numeric input, a missing group or any thrown error.
 */
using System;
using System.Windows.Forms;

namespace solutions
{
    public partial class frmEmploeey : Form
    {
        public frmEmploeey()
        {
            InitializeComponent();
        }

        /// <summary>Shows the group's position, date and user; getEMPLData leaves the number 0 when no group matches.</summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            // Input failing this check gets a message and never reaches int.Parse below.
            if (!new clsValidateNumeric(txtGroup.Text.Trim()).number)
            {
                MessageBox.Show("Escriba un numero de grupo");
                return;
            }
            try
            {
                clsEmploeey group = new clsEmploeey(int.Parse(txtGroup.Text.Trim()));
                group.getEMPLData();
                bool found = group.clsEMPLREFE != 0;
                lblPosition.Text = group.clsEMPLPOSITION;
                // The date is blanked when no group matched, so it is only shown for a found
                // group.
                lblDate.Text = found ? group.clsEMPLDATE.ToString("dd/MM/yyyy") : "";
                lblUser.Text = group.clsEMPLUSER;
                if (!found) MessageBox.Show("El grupo no existe");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
