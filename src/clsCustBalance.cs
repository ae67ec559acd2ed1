/*
 * Works out how much has been paid on a customer invoice and what remains, as the invoice total
 * minus the sum of its payments. The values are computed once in the constructor and exposed
 * through read-only properties.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

namespace solutions
{
    class clsCustBalance : SolutionsDB
    {
        private double m_paid;
        private double m_Balance;
        public double paid { get { return m_paid; } }
        public double Balance { get { return m_Balance; } }
       

        public clsCustBalance(string prmInvoice)
        {
            // An empty number skips the database and leaves both values at 0. A null number still
            // goes to getBalance, where Trim throws NullReferenceException, and whitespace is
            // trimmed to an empty number.
            if (prmInvoice != "")
            {
                getBalance(prmInvoice);
            }
            else
            {
                m_paid = 0;
                m_Balance = 0;
            }
        }

        private void getBalance(string parinv)
        {

            SqlConnection cnn = new SqlConnection();
            cnn = GetSolutionsCnn();

            m_paid = 0;
            m_Balance = 0;


            string strSql = "select * from InvoiceCpayments where INVPINVOICE = @invoice ";
            SqlCommand cmd = new SqlCommand(strSql, cnn);
            // Both queries trim the number.
            cmd.Parameters.AddWithValue("@invoice", parinv.Trim());

            cnn.Open();

            try
            {
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    m_paid = m_paid + Convert.ToDouble(reader["INVPPAYMENT"]);

                }
                reader.Close();

                string strSql2 = "select * from InvoiceCustH where INVCHINVOICE = @invoice ";

                SqlCommand cmd2 = new SqlCommand(strSql2, cnn);
                cmd2.Parameters.AddWithValue("@invoice", parinv.Trim());

                double m_balanceFactu = 0;

                SqlDataReader reader2 = cmd2.ExecuteReader();

                if (reader2.Read())
                {
                       m_balanceFactu = Convert.ToDouble(reader2["INVCHTOTAL"]);
                }

                // Example: a total of 500 with payments of 200 and 150 gives paid 350 and balance
                // 150. With no header row, the total is 0, so the balance is minus the paid sum.
                m_Balance = m_balanceFactu - m_paid;

                reader2.Close();

                cnn.Close();
            }
            finally { cnn.Close(); }
        }





    }
}
