/*
 * Loads one vendor by numeric code, keeping the result table and the vendor's name. updateVendor
 * saves a DataTable's changed rows through insert, update and delete commands. These bind to the
 * aliases the select produces and are keyed by the vendor code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace solutions
{
    #region Class Vendor
    class clsVendor : SolutionsDB
    {
        /// <summary>
        /// Defaults to 0 with the parameterless constructor, in which case getVendor looks up
        /// VENDCODE '0'.
        /// </summary>
        private int m_vendorID;
        private string m_vendorName;

        /// <summary>
        /// The table filled by the last getVendor call, which includes the cell phone and company
        /// columns.
        /// </summary>
        private DataTable m_tblVendor;
        private DataSet m_DS;
        private SqlDataAdapter m_Da;
        private DataTable tbl;

        #region Constructors
        public clsVendor(int prVendor)
        {

            m_vendorID = prVendor;
        }
        public clsVendor()
        {
        }
        #endregion

        #region "Properties"
        public string vendorName
        {
            get { return m_vendorName; }

        }
        public SqlDataAdapter getDa
        {
            get { return m_Da; }
        }

        public DataTable getTable
        {
            get { return m_tblVendor; }
        }
        #endregion

        //Methods and functions
        public bool getVendor()
        {
            m_DS = new DataSet();
            bool result;
            SqlConnection objConn = new SqlConnection();
            objConn = GetSolutionsCnn();
            objConn.Open();
            try
            {
                //Create a string
                string sqlSelect = "Select VENDCODE as [Codigo Vendedor], VENDNAME as [Nombre Vendedor], VENDCELLPHONE as [Celular Vendedor], VENDCOMPANY as [Codigo Compania]  from vendor Where  vendor.VENDCODE = '" + m_vendorID.ToString() + "' ";
                // The code is written into the query text, so vendor 7 gives WHERE vendor.VENDCODE
                // = '7'.
                m_Da = new SqlDataAdapter(sqlSelect, objConn);
                m_Da.Fill(m_DS);
                this.m_tblVendor = this.m_DS.Tables["Table"];
                // Create the command and set its properties.
                SqlCommand objCmd = new SqlCommand(sqlSelect, objConn);

                // Execute the command.
                SqlDataReader dr = objCmd.ExecuteReader();

                // Only the name is copied from the first row; the other columns are available only
                // through getTable.
                if (dr.Read())
                {
                    result = true;
                    this.m_vendorName = dr["Nombre Vendedor"].ToString();

                }

                else
                {
                    result = false;
                }
                dr.Close();
            }
            finally { objConn.Close(); }
            return result;

        }
        /// <summary>
        /// Update runs the insert, update or delete command according to each row's RowState and
        /// skips Unchanged rows. The adapter opens and closes the connection itself.
        /// </summary>
        public void updateVendor(DataTable pTbl)
        {
            SqlConnection objConn = new SqlConnection();
            objConn = GetSolutionsCnn();

            SqlDataAdapter da = new SqlDataAdapter();
            DataTable objChanges = pTbl;
            // Create the Insert, Update and Delete commands.
            String sql = "INSERT INTO Vendor (VENDNAME,VENDCOMPANY,VENDCELLPHONE) VALUES(@VendorName,@CendorCompany,@VendorCell)";
            da.InsertCommand = new SqlCommand(sql, objConn);
            SqlParameterCollection param = da.InsertCommand.Parameters;
            param.Add("@VendorName", SqlDbType.Char, 0, "Nombre Vendedor");
            // The company code is sent as an integer, unlike the text columns around it.
            param.Add("@CendorCompany", SqlDbType.Int, 0, "Codigo Compania");
            param.Add("@VendorCell", SqlDbType.Char, 0, "Celular Vendedor");


            // Create the Update command.
            sql = "UPDATE Vendor SET  VENDNAME = @VendorName, VENDCOMPANY = @CendorCompany,VENDCELLPHONE = @VendorCell"
                + "  WHERE VENDCODE = @VendorCode_old";
            da.UpdateCommand = new SqlCommand(sql, objConn);
            param = da.UpdateCommand.Parameters;
            param.Add("@VendorName", SqlDbType.Char, 0, "Nombre Vendedor");
            param.Add("@CendorCompany", SqlDbType.Int, 0, "Codigo Compania");
            param.Add("@VendorCell", SqlDbType.Char, 0, "Celular Vendedor");
            SqlParameter p1 = param.Add("@VendorCode_old", SqlDbType.Int,
                0, "Codigo Vendedor");
            // The Original version lets a row whose code was edited still update the record stored
            // under its previous code.
            p1.SourceVersion = DataRowVersion.Original;


            // Create the Delete command.
            sql = "DELETE   from Vendor "
                + " WHERE VENDCODE = @VendorCode";
            da.DeleteCommand = new SqlCommand(sql, objConn);
            param = da.DeleteCommand.Parameters;
            // Only @VendorCode appears in the DELETE text; both parameters are bound to the vendor
            // code column.
            param.Add("@VendorCode", SqlDbType.Char, 0, "Codigo Vendedor");

            p1 = param.Add("@VendorCode_old", SqlDbType.Char,
                0, "Codigo Vendedor");
            p1.SourceVersion = DataRowVersion.Original;

            da.Update(objChanges);

        }
    }
    #endregion
}
