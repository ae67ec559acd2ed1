/*
 * Opens and then closes a connection from GetSolutionsCnn when constructed, and does nothing else.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Resources;
using System.Xml.Serialization;


namespace solutions
{
    class clsTemclassUpdateItems : SolutionsDB
    {
        public clsTemclassUpdateItems()
        {
   
            SqlParameter prm = new SqlParameter();
            SqlConnection objConn = new SqlConnection();
            objConn = GetSolutionsCnn();
            objConn.Open();

            objConn.Close();
        }

    }
}
