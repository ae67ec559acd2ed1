/*
 * Looks up an Rnc row by number and keeps both the result table and the stored number and company
 * name. The comparison trims trailing spaces from the column and all surrounding spaces from the
 * input. updateRNC saves a DataTable's changed rows through insert, update and delete commands
 * keyed by the number itself, bound to the same aliases the select produces.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace solutions
{
    #region Class RNC
    class clsRNC : SolutionsDB
    {
        /// <summary>
        /// Starts as the number to look up and is replaced by the stored value when getRNC finds a
        /// row.
        /// </summary>
        private string m_rcnNumber;
        private string m_CompanyName;

        /// <summary>
        /// The table filled by the last getRNC call.
        /// </summary>
        private DataTable m_tblVendor;
        private DataSet m_DS;
        private SqlDataAdapter m_Da;
        private DataTable tbl;

        #region Constructors
        public clsRNC(string pRnc)
        {

            m_rcnNumber = pRnc;
        }
        public clsRNC()
        {
        }
        #endregion

        #region "Properties"
        public string rncNumber
        {
            get { return m_rcnNumber; }

        }
        public string rncCompanyName
        {
            get { return m_CompanyName; }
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
        public bool getRNC()
        {
            // getRNC needs a number from the one-argument constructor: with a null number, Trim
            // throws before any query runs.
            m_DS = new DataSet();
            bool result;
            SqlConnection objConn = new SqlConnection();
            objConn = GetSolutionsCnn();
            objConn.Open();
            try
            {
                //Create a string
                string sqlSelect = "Select RNCREFE as [RNC Referencia], RNCNUMBER as [RNC Cliente], RNCCOMPANY as [Nombre Compania]  from Rnc Where Rtrim(RNCNUMBER) = @rncNumber ";
                // Rtrim on the column and Trim on the input let "ABC" find a stored "ABC   ", and
                // let an input of " ABC " find it too.
                m_Da = new SqlDataAdapter(sqlSelect, objConn);
                m_Da.SelectCommand.Parameters.AddWithValue("@rncNumber", this.m_rcnNumber.Trim());
                m_Da.Fill(m_DS);
                this.m_tblVendor = this.m_DS.Tables["Table"];
                // Create the command and set its properties.        
            
                SqlCommand objCmd = new SqlCommand(sqlSelect, objConn);
                // The same query runs a second time through a reader so that the first match can
                // be copied into the fields.
                objCmd.Parameters.AddWithValue("@rncNumber", this.m_rcnNumber.Trim());

                // Execute the command.
                SqlDataReader dr = objCmd.ExecuteReader();

                if (dr.Read())
                {
                    result = true;
                    // Takes the stored number as it is, including any trailing spaces that the
                    // comparison ignored.
                    this.m_rcnNumber = dr["RNC Cliente"].ToString();
                    this.m_CompanyName = dr["Nombre Compania"].ToString();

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
        /// Rows are matched by their number rather than by RNCREFE. A changed or deleted number
        /// must therefore still equal the stored RNCNUMBER exactly, with no trimming.
        /// </summary>
        public void updateRNC(DataTable pTbl)
        {
            SqlConnection objConn = new SqlConnection();
            objConn = GetSolutionsCnn();

            SqlDataAdapter da = new SqlDataAdapter();
            DataTable objChanges = pTbl;
            // Create the Insert, Update and Delete commands.
            String sql = "INSERT INTO Rnc (RNCNUMBER,RNCCOMPANY) VALUES(@rncNumber,@rncCompanyName)";
            da.InsertCommand = new SqlCommand(sql, objConn);
            SqlParameterCollection param = da.InsertCommand.Parameters;
            param.Add("@rncNumber", SqlDbType.Char, 0, "RNC Cliente");
            param.Add("@rncCompanyName", SqlDbType.Char, 0, "Nombre Compania");


            // Create the Update command.
            sql = "UPDATE Rnc SET  RNCNUMBER = @rncNumber, RNCCOMPANY = @rncCompanyName"
                + " WHERE RNCNUMBER = @rncNumber_old";
            da.UpdateCommand = new SqlCommand(sql, objConn);
            param = da.UpdateCommand.Parameters;
            param.Add("@rncNumber", SqlDbType.Char, 0, "RNC Cliente");
            param.Add("@rncCompanyName", SqlDbType.Char, 0, "Nombre Compania");
            SqlParameter p1 = param.Add("@rncNumber_old", SqlDbType.Char,
                0, "RNC Cliente");
            // The Original version lets an edited number update the record stored under its
            // previous value.
            p1.SourceVersion = DataRowVersion.Original;


            // Create the Delete command.
            sql = "DELETE   from Rnc "
                + " WHERE RNCNUMBER = @rncNumber";
            da.DeleteCommand = new SqlCommand(sql, objConn);
            param = da.DeleteCommand.Parameters;

            // Only @rncNumber appears in the DELETE text, so the row's number alone picks the
            // records to remove.
            param.Add("@rncNumber", SqlDbType.Char, 0, "RNC Cliente");
            param.Add("@rncCompanyName", SqlDbType.Char, 0, "Nombre Compania");
            p1.SourceVersion = DataRowVersion.Original;

            
            // Runs one command for each Added, Modified or Deleted row. The adapter opens and
            // closes the unopened connection itself.
            da.Update(objChanges);

        }
    }
    #endregion
}
