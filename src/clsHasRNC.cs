/*
 * Returns the INVSRNC text of the first InvoiceCsecu row whose INVSETYPE matches the invoice type,
 * or X when no row matches.
 */
using System.Data.SqlClient;
using System.Linq;

namespace solutions
{
    class clsHasRNC : SolutionsDB
    {

        private string m_rnc;

        public string RNC(int invoiceType)
        {
            SqlConnection cnn = new SqlConnection();
            cnn = GetSolutionsCnn();

            string strSql = "select * from InvoiceCsecu where INVSETYPE = '" + invoiceType.ToString() + "' ";
            SqlCommand cmd = new SqlCommand(strSql, cnn);

            cnn.Open();

            SqlDataReader reader = cmd.ExecuteReader();

            m_rnc = "";

            if (reader.Read())
            {
                m_rnc = reader["INVSRNC"].ToString();
            }
            else
            {
                // X marks a missing row; a found row with a NULL INVSRNC returns an empty string
                // instead.
                m_rnc = "X";
            }

            reader.Close();
            cnn.Close();
            return m_rnc;
        }
    }
}
