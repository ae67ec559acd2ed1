/*
 * Drives the catalog form through its buttons and checks each effect against the database with
 * direct SQL. Each test makes its descriptions unique with a GUID fragment, so lookups by
 * description only find rows that test created. Each test shows the form, fills its text boxes,
 * clicks buttons and counts the message boxes each click raised. A department is added under a
 * category named by description, so the tests add the category first and delete the department
 * before its category.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace solutions.Tests
{
    public class CatalogTests
    {
        /// <summary>
        /// Returns how many message boxes the click raised. The tests expect 1 for an add, update,
        /// delete or error message, and 0 for a search that finds its row.
        /// </summary>
        static int Click(frmCatalog form, string button)
        {
            return TestSupport.ClosingMessageBoxes(() => TestSupport.Find<Button>(form, button).PerformClick());
        }

        static TextBox Box(frmCatalog form, string name) { return TestSupport.Find<TextBox>(form, name); }

        static int Rows(string table, string column, object value)
        {
            return Convert.ToInt32(TestSupport.Sql("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @p0", value));
        }

        [Fact]
        public void CategoryIsAddedFoundRenamedDeleted()
        {
            // Eight hex characters of a fresh GUID make the description unique, so the SELECT by
            // description below matches this test's row only.
            string name = "Cat " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (frmCatalog form = new frmCatalog())
            {
                // Showing the form creates its controls and raises Load before any button is
                // clicked.
                form.Show();
                Box(form, "txtCateDescri").Text = name;
                Assert.Equal(1, Click(form, "btnCateAgregar"));
                // The generated key is read back by description and compared with txtCateCode,
                // which the form is expected to fill after the add.
                int code = Convert.ToInt32(TestSupport.Sql("SELECT CATEREFE FROM CategoryGroup WHERE CATEDESCRI = @p0", name));
                Assert.Equal(code.ToString(), Box(form, "txtCateCode").Text);
                Assert.Equal(clsGetUser.userName, TestSupport.Sql("SELECT CATEUSER FROM CategoryGroup WHERE CATEREFE = @p0", code));

                // Clearing the description makes the search rely on the code box alone, which
                // still holds the key from the add. A hit raises no message and refills the
                // description.
                Box(form, "txtCateDescri").Text = "";
                Assert.Equal(0, Click(form, "btnCateBuscar"));
                Assert.Equal(name, Box(form, "txtCateDescri").Text);

                Box(form, "txtCateDescri").Text = name + " B";
                Assert.Equal(1, Click(form, "btnCateActualizar"));
                Assert.Equal(name + " B", TestSupport.Sql("SELECT CATEDESCRI FROM CategoryGroup WHERE CATEREFE = @p0", code));

                // Delete works from the same code, and the row count confirms the row is gone.
                Assert.Equal(1, Click(form, "btnCateBorrar"));
                Assert.Equal(0, Rows("CategoryGroup", "CATEREFE", code));
            }
        }

        [Fact]
        public void CatalogIsAddedUnderCategoryFoundChangedDeleted()
        {
            // The department description is built from the category description, so both stay
            // unique together.
            string cate = "Cate " + Guid.NewGuid().ToString("N").Substring(0, 8), name = cate + " depto";
            using (frmCatalog form = new frmCatalog())
            {
                form.Show();
                Box(form, "txtCateDescri").Text = cate;
                Click(form, "btnCateAgregar");
                Box(form, "txtCataDescri").Text = name;
                // The category is given by its description, but the check below shows CATACATEGORY
                // stores the numeric key shown in txtCateCode.
                Box(form, "txtCataCategory").Text = cate;
                // The tax is typed with a period as the decimal separator.
                Box(form, "txtCataTax").Text = "18.5";
                Assert.Equal(1, Click(form, "btnCataAgregar"));
                int code = Convert.ToInt32(TestSupport.Sql("SELECT CATAREFE FROM CatalogDepartment WHERE CATADESCRI = @p0", name));
                Assert.Equal(Box(form, "txtCateCode").Text, TestSupport.Sql("SELECT CATACATEGORY FROM CatalogDepartment WHERE CATAREFE = @p0", code).ToString());

                // Only the code is left filled, so the refill checked below proves that
                // description, category description and tax all came back from the database, with
                // the tax shown as "18.5".
                Box(form, "txtCataCode").Text = code.ToString();
                Box(form, "txtCataDescri").Text = Box(form, "txtCataCategory").Text = Box(form, "txtCataTax").Text = "";
                Assert.Equal(0, Click(form, "btnCataBuscar"));
                Assert.Equal(new[] { name, cate, "18.5" }, new[] { Box(form, "txtCataDescri").Text, Box(form, "txtCataCategory").Text, Box(form, "txtCataTax").Text });

                Box(form, "txtCataDescri").Text = name + " B";
                Box(form, "txtCataTax").Text = "16";
                Assert.Equal(1, Click(form, "btnCataActualizar"));
                Assert.Equal(name + " B", TestSupport.Sql("SELECT CATADESCRI FROM CatalogDepartment WHERE CATAREFE = @p0", code));
                // The tax typed as "16" is stored as the numeric value 16.
                Assert.Equal(16m, Convert.ToDecimal(TestSupport.Sql("SELECT CATATAX FROM CatalogDepartment WHERE CATAREFE = @p0", code)));

                Assert.Equal(1, Click(form, "btnCataBorrar"));
                Assert.Equal(0, Rows("CatalogDepartment", "CATAREFE", code));
                // The department row, which holds the category key, is already gone, so the
                // category can be removed last.
                Click(form, "btnCateBorrar");
            }
        }

        [Fact]
        public void CatalogDateAndTaxAreKeptUnderACommaCulture()
        {
            string cate = "Coma " + Guid.NewGuid().ToString("N").Substring(0, 8), name = cate + " depto";
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // es-ES uses a comma as the decimal separator, so a culture-sensitive parse of "18.5"
            // would not yield 18.5. The checks below require the tax and date to survive anyway.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            // The finally block restores the previous culture even when an assertion fails, so
            // later tests on this thread keep their usual culture.
            try
            {
                using (frmCatalog form = new frmCatalog())
                {
                    form.Show();
                    // One chained assignment puts the same description in both the category box
                    // and the department's category box.
                    Box(form, "txtCateDescri").Text = Box(form, "txtCataCategory").Text = cate;
                    Click(form, "btnCateAgregar");
                    Box(form, "txtCataDescri").Text = name;
                    Box(form, "txtCataTax").Text = "18.5";
                    Assert.Equal(1, Click(form, "btnCataAgregar"));
                    // The code box is filled straight from the database, so the update targets
                    // this department without a search.
                    Box(form, "txtCataCode").Text = TestSupport.Sql("SELECT CATAREFE FROM CatalogDepartment WHERE CATADESCRI = @p0", name).ToString();
                    Assert.Equal(18.5m, Convert.ToDecimal(TestSupport.Sql("SELECT CATATAX FROM CatalogDepartment WHERE CATADESCRI = @p0", name)));
                    Box(form, "txtCataTax").Text = "16.5";
                    Assert.Equal(1, Click(form, "btnCataActualizar"));
                    Assert.Equal(16.5m, Convert.ToDecimal(TestSupport.Sql("SELECT CATATAX FROM CatalogDepartment WHERE CATADESCRI = @p0", name)));
                    // The stored CATADATE must be within one minute of the clock, whatever the
                    // culture.
                    DateTime saved = Convert.ToDateTime(TestSupport.Sql("SELECT CATADATE FROM CatalogDepartment WHERE CATADESCRI = @p0", name));
                    Assert.True(Math.Abs((DateTime.Now - saved).TotalMinutes) < 1);
                    Click(form, "btnCataBorrar");
                    Click(form, "btnCateBorrar");
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void UnknownCodeOrCategorySaysSoAndChangesNothing()
        {
            string name = "Nada " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (frmCatalog form = new frmCatalog())
            {
                form.Show();
                // Both code boxes get a code expected to match no row.
                Box(form, "txtCateCode").Text = Box(form, "txtCataCode").Text = "987654";
                Box(form, "txtCateDescri").Text = Box(form, "txtCataDescri").Text = name;
                // Each search, update or delete with that code must raise exactly one message.
                foreach (string b in new[] { "btnCateBuscar", "btnCateActualizar", "btnCateBorrar", "btnCataBuscar", "btnCataBorrar" })
                    Assert.Equal(1, Click(form, b));
                // The failed searches leave the typed descriptions untouched.
                Assert.Equal(name, Box(form, "txtCateDescri").Text);
                Assert.Equal(name, Box(form, "txtCataDescri").Text);

                // The category description matches no category, so the add must raise a message.
                // The counts after it show that neither a department nor a category was inserted.
                Box(form, "txtCataCategory").Text = name;
                Box(form, "txtCataTax").Text = "18";
                Assert.Equal(1, Click(form, "btnCataAgregar"));
                Assert.Equal(0, Rows("CatalogDepartment", "CATADESCRI", name));
                Assert.Equal(0, Rows("CategoryGroup", "CATEDESCRI", name));
            }
        }

        [Fact]
        public void NonNumericCodeOrTaxGetsMessageAndNoQuery()
        {
            string cate = "Num " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (frmCatalog form = new frmCatalog())
            {
                form.Show();
                Box(form, "txtCateDescri").Text = cate;
                // A real category exists here, so the later add can fail only because of the tax.
                Click(form, "btnCateAgregar");
                // "abc" goes in both code boxes. All six code-based actions must each raise
                // exactly one message, and that message must be the numeric-code one.
                Box(form, "txtCateCode").Text = Box(form, "txtCataCode").Text = "abc";
                foreach (string b in new[] { "btnCateBuscar", "btnCateActualizar", "btnCateBorrar", "btnCataBuscar", "btnCataActualizar", "btnCataBorrar" })
                {
                    Assert.Equal(1, Click(form, b));
                    Assert.Equal("El codigo debe ser numerico", TestSupport.LastMessage);
                }
                Box(form, "txtCataDescri").Text = Box(form, "txtCataCategory").Text = cate;
                // The percent sign makes "18%" non-numeric, so the add raises the tax message and
                // no department row appears.
                Box(form, "txtCataTax").Text = "18%";
                Assert.Equal(1, Click(form, "btnCataAgregar"));
                Assert.Equal("El ITBIS % debe ser numerico", TestSupport.LastMessage);
                Assert.Equal(0, Rows("CatalogDepartment", "CATADESCRI", cate));
            }
            // The category is deleted by description after the form is disposed, because its code
            // box was overwritten with "abc".
            TestSupport.Sql("DELETE FROM CategoryGroup WHERE CATEDESCRI = @p0", cate);
        }
    }
}
