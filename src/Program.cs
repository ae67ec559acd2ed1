/*
 * Shows a form whose right-click menu lists Bold, Italic and Underline with one item checked at a
 * time, and starts the program from Main. All three items share the popup Click handler, which
 * moves the check mark by way of the Currentcheck field.
 */
using System;
using System.Windows.Forms;
public class MainForm : Form
{

    private ContextMenu popUpMenu;

    private MenuItem Currentcheck, checkBold, checkItalic, checkUnderline;

    public MainForm()
    {
        popUpMenu = new ContextMenu();
        popUpMenu.MenuItems.Add("Bold", new EventHandler(popup));
        popUpMenu.MenuItems.Add("Italic", new EventHandler(popup));
        popUpMenu.MenuItems.Add("Underline", new EventHandler(popup));
        this.ContextMenu = popUpMenu;
        this.BackColor = System.Drawing.Color.Sienna;

        // Items are read back by index in the order they were added, so changing the order of the
        // Add calls would pair these fields with the wrong items.
        checkBold = this.ContextMenu.MenuItems[0];
        checkItalic = this.ContextMenu.MenuItems[1];
        checkUnderline = this.ContextMenu.MenuItems[2];
        Currentcheck = checkBold;
        Currentcheck.Checked = true;
    }


    private void popup(System.Object sender, System.EventArgs e)
    {
        // The old mark is cleared first and the new one is set at the end. Text that matches no
        // branch re-checks the previous item.
        Currentcheck.Checked = false;

        MenuItem menuItem = (MenuItem)sender;
        var s = menuItem.Text;

        if (s == "Bold")
        {
            Currentcheck = checkBold;
            MessageBox.Show("Bold");
        }
        if (s == "Underline")
        {
            Currentcheck = checkUnderline;
            MessageBox.Show("Undreline");
        }
        if (s == "Italic")
        {
            Currentcheck = checkItalic;
            MessageBox.Show("Italic");
        }
        Currentcheck.Checked = true;
        this.Invalidate();
    }
}

namespace solutions
{
    static class Program
    {
        /// <summary>
        /// Starts the program on the main menu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainM());
        }
    }
}
