using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solutions.Tests
{
    /// <summary>
    /// What the tests share: SQL on the program's database for setup and checks, the controls of a
    /// screen by name, and closing the message boxes a screen opens.
    /// </summary>
    static class TestSupport
    {
        /// <summary>Runs sql with @p0, @p1, … bound to values and returns the first column of the first row.</summary>
        public static object Sql(string sql, params object[] values)
        {
            return SqlOn(new SolutionsDB().GetSolutionsCnn(), sql, values);
        }

        /// <summary>Like Sql, on the given connection (closed when done).</summary>
        public static object SqlOn(SqlConnection connection, string sql, params object[] values)
        {
            using (SqlConnection cnn = connection)
            {
                SqlCommand cmd = new SqlCommand(sql, cnn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cnn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>The text of the last message box closed (Mono's message box form keeps it in msgbox_text).</summary>
        public static string LastMessage;

        /// <summary>
        /// Runs action and closes each message box it opens (the newest open form while one is
        /// modal); returns how many it closed.
        /// </summary>
        public static int ClosingMessageBoxes(Action action)
        {
            int closed = 0;
            LastMessage = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form newest = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (newest == null || !newest.Modal) return;
                LastMessage = (string)newest.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(newest);
                newest.Close();
                closed++;
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return closed;
        }
    }
}
