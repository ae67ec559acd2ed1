/*
 * Checks that the main menu MainM disables maintenance for a level-2 user, and that MainForm's
 * context menu keeps one style checked after each pick.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace solutions.Tests
{
    public class MainMTests
    {
        [Fact]
        public void LevelTwoUserGetsNoMaintenance()
        {
            // Replaces any row for the current user with one at level 2; the finally block removes
            // it again even if an assert fails.
            TestSupport.Sql("DELETE FROM Users WHERE usrUser = @p0", clsGetUser.userName);
            TestSupport.Sql("INSERT INTO Users (usrUser, usrLevel) VALUES (@p0, 2)", clsGetUser.userName);
            try
            {
                using (MainM main = new MainM())
                {
                    Assert.Equal(clsGetUser.userName, ((ToolStrip)TestSupport.Find<ToolStrip>(main, "toolStrip1")).Items["txtUser"].Text);
                    // Articles and vendor maintenance are off for level 2, while invoicing and
                    // item lookup stay on.
                    Assert.False(TestSupport.Find<Button>(main, "btnArticulos").Enabled);
                    Assert.False(TestSupport.Find<Button>(main, "btnVendor").Enabled);
                    Assert.True(TestSupport.Find<Button>(main, "btnFacturacion").Enabled);
                    Assert.True(TestSupport.Find<Button>(main, "btnCulsultaArticulo").Enabled);
                }
            }
            finally
            {
                TestSupport.Sql("DELETE FROM Users WHERE usrUser = @p0", clsGetUser.userName);
            }
        }

        [Fact]
        public void MainFormKeepsExactlyOneStyleChecked()
        {
            using (MainForm form = new MainForm())
            {
                Menu.MenuItemCollection items = form.ContextMenu.MenuItems;
                // Choosing the second entry opens one message box and leaves only Italic checked.
                Assert.Equal(1, TestSupport.ClosingMessageBoxes(() => items[1].PerformClick()));
                Assert.Equal(new[] { "Italic" }, items.Cast<MenuItem>().Where(i => i.Checked).Select(i => i.Text));
                // Choosing the third entry moves the single check to Underline.
                TestSupport.ClosingMessageBoxes(() => items[2].PerformClick());
                Assert.Equal(new[] { "Underline" }, items.Cast<MenuItem>().Where(i => i.Checked).Select(i => i.Text));
            }
        }
    }
}
