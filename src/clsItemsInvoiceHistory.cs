using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace solutions
{
    /// <summary>
    /// Data Access Layer for ItemsCost.
    /// This class allows to get the Cost on the database
    /// </summary>
    /// 
    //Creation Date: 07/2014.14
    //**************************************************************************
    //Class Name:clsItemsInvoiceHistory 
    //************************************************************************
    
    class clsItemsInvoiceHistory : SolutionsDB
    {
        //*************** ItemsCost Table ************
        SqlConnection cn = new SqlConnection();
        private DataTable m_tbl;

        /// <summary>
        /// Loads every invoice line for the item, newest expiry date first, into m_tbl. Nothing in
        /// the shown code reads m_tbl back.
        /// </summary>
        private void hostiryPrice(string prItem)
        {           
            // The adapter opens and closes this connection itself during Fill.
            cn = GetSolutionsCnn();
            string strSql = "Select INVDITEM as Articulo, INVDQUANTITY as Cantidad,  INVDCOSTO as Costo, INVDEXPIRDATE as Fecha from InvoiceDetails where invditem= @Item ORDER BY INVDEXPIRDATE DESC";
            SqlDataAdapter dataadapter = new SqlDataAdapter(strSql, cn);
            dataadapter.SelectCommand.Parameters.AddWithValue("@Item", prItem ?? "");
            DataSet ds = new DataSet();
            dataadapter.Fill(ds);
            m_tbl = ds.Tables["Table"];
        }
    }
}
