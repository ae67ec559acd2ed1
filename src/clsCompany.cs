/*
 * Reads one Company row, found either by its numeric key or by its RNC string. The result is kept
 * as a DataTable, and the first row's columns are copied into fields behind read-only properties.
 * updateCompany writes a caller's edited DataTable back through one adapter with insert, update
 * and delete commands. Those commands bind to the same display aliases the select produces, so
 * rows shaped like getTable's can be saved. When a row is inserted, HandleRowUpdated copies the
 * new identity into rtnRefe while the adapter's Update call runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace solutions
{
    #region Class Company
    class clsCompany : SolutionsDB
    {
        private int m_companyID;
        private DateTime m_creationDate;
        private string m_userCreator;
        private string m_companyName;
        private string m_RNC;
        private string m_phone;
        private string m_faxes;
        private string m_address;
        /// <summary>
        /// Holds the identity returned by the most recent successful insert in updateCompany. It
        /// stays 0 until an insert goes through.
        /// </summary>
        private int m_rtnRefe;

        /// <summary>
        /// The table filled by the last getCompany call. It keeps every matching row, while the
        /// scalar fields hold only the first.
        /// </summary>
        private DataTable m_tblCompany;
        private DataSet m_DS;
        private SqlDataAdapter m_Da;
        private DataTable tbl;
        /// <summary>
        /// Kept as a field rather than a local because HandleRowUpdated reads the insert command's
        /// output parameter from it during Update.
        /// </summary>
        private SqlDataAdapter da;

        #region Constructors
        /// <summary>
        /// Sets up a lookup by numeric key; getCompany uses it only when it is nonzero.
        /// </summary>
        public clsCompany(int pCompany)
        {
            m_companyID = pCompany;

        }
        /// <summary>
        /// Sets up a lookup by RNC; a non-empty value takes precedence over any key.
        /// </summary>
        public clsCompany(string pRNC)
        {
            m_RNC = pRNC;

        }
        public clsCompany()
        {
        }
        #endregion

        #region "Properties"
        public DateTime creationDate
        {
            get { return m_creationDate; }
        }
        public string userCreator
        {
            get { return m_userCreator; }
        }
        public string companyName
        {
            get { return m_companyName; }
        }
        public string RNC
        {
            get { return m_RNC; }
        }
        public string companyPhone
        {
            get { return m_phone; }
        }
        public string companyFax
        {
            get { return m_faxes; }
        }
        public int rtnRefe
        {
            get { return m_rtnRefe; }
        }
        public SqlDataAdapter getDa
        {
            get { return m_Da; }
        }

        public DataTable getTable
        {
            get { return m_tblCompany; }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Runs the chosen query twice: once through the adapter to fill m_tblCompany, then through
        /// a reader to copy the first row into fields. Returns false when no row matches, leaving
        /// the fields as they were.
        /// </summary>
        public bool getCompany()
        {
            m_DS = new DataSet();
            bool result;
            SqlConnection objConn = new SqlConnection();
            objConn = GetSolutionsCnn();
            objConn.Open();
            try
            {

                //Create a string
                string sqlSelect = "";
                // Key lookup: m_companyID is written into the query text, so a key of 42 gives
                // WHERE COMPREFE = '42'.
                if (m_companyID != (0))
                {
                    sqlSelect = "Select COMPREFE as [Codigo Compania], COMPDATE as [Fecha Creacion], COMPUSER as [Usuario Creador], COMPNAME as [Nombre Compania], COMPRNC as [RNC], COMPTELE as [Telefono Compania], COMPFAXES as [Faxes Compania], COMPADDRESS as [Direccion Compania]  from Company Where  COMPREFE = '" + m_companyID.ToString() + "' ";
                }
                // Checked after the key branch, so when both a key and an RNC are set, this query
                // replaces the key query.
                if (m_RNC != null && m_RNC != "")
                {
                    sqlSelect = "Select COMPREFE as [Codigo Compania], COMPDATE as [Fecha Creacion], COMPUSER as [Usuario Creador], COMPNAME as [Nombre Compania], COMPRNC as [RNC], COMPTELE as [Telefono Compania], COMPFAXES as [Faxes Compania], COMPADDRESS as [Direccion Compania]  from Company Where  COMPRNC = @CompRNC ";
                }
                m_Da = new SqlDataAdapter(sqlSelect, objConn);
                // The parameter is added for either query form, with null sent as an empty string.
                // The key query has no @CompRNC placeholder, so there the value is sent but not
                // used.
                m_Da.SelectCommand.Parameters.AddWithValue("@CompRNC", m_RNC ?? "");
                m_Da.Fill(m_DS);

                // Fill names its first result table "Table" when no table name is given.
                m_tblCompany = m_DS.Tables["Table"];
                // Create the command and set its properties.
                SqlCommand objCmd = new SqlCommand(sqlSelect, objConn);
                objCmd.Parameters.AddWithValue("@CompRNC", m_RNC ?? "");

                // Execute the command.
                SqlDataReader dr = objCmd.ExecuteReader();

                // Only the first row is read; any further matches reach m_tblCompany but not the
                // fields.
                if (dr.Read())
                {
                    result = true;
                    // The key comes back as text through ToString and is parsed back to an int.
                    m_companyID = int.Parse(dr["Codigo Compania"].ToString());
                    // A NULL date becomes DBNull, whose ToString is empty, so m_creationDate keeps
                    // its default instead of failing in Convert.
                    if (dr["Fecha Creacion"].ToString() != null && dr["Fecha Creacion"].ToString() != "")
                        m_creationDate = Convert.ToDateTime(dr["Fecha Creacion"].ToString());
                    m_userCreator = dr["Usuario Creador"].ToString();
                    m_companyName = dr["Nombre Compania"].ToString();
                    // The stored RNC replaces the value the lookup started with.
                    m_RNC = dr["RNC"].ToString();
                    m_phone = dr["Telefono Compania"].ToString();
                    m_faxes = dr["Faxes Compania"].ToString();
                    m_address = dr["Direccion Compania"].ToString();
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
        /// Update looks at each row's RowState: Added rows run the insert command, Modified rows
        /// the update command and Deleted rows the delete command, while Unchanged rows are
        /// skipped. The connection is not opened here; the adapter opens it for the batch and
        /// closes it afterwards.
        /// </summary>
        public void updateCompany(DataTable pTbl)
        {
            SqlConnection objConn = new SqlConnection();
            objConn = GetSolutionsCnn();

            da = new SqlDataAdapter();
            DataTable objChanges = pTbl;
            // Create the Insert, Update and Delete commands.
            String sql = "INSERT INTO Company (COMPDATE,COMPUSER,COMPNAME,COMPRNC,COMPTELE,COMPFAXES,COMPADDRESS) "
                + "VALUES(@CompDate,@CompUser,@CompName,@CompRNC,@CompTele,@CompFaxes,@CompAddress)  SET @rtnRefe = SCOPE_IDENTITY()";
            // SCOPE_IDENTITY() in the same batch returns the key generated by this INSERT through
            // the @rtnRefe output parameter.
            da.InsertCommand = new SqlCommand(sql, objConn);
            SqlParameterCollection param = da.InsertCommand.Parameters;

            // A size of 0 plus a source column means each value is taken from that row's column
            // with the matching alias when the row is sent.
            param.Add("@CompDate", SqlDbType.Char, 0, "Fecha Creacion");
            param.Add("@CompUser", SqlDbType.Char, 0, "Usuario Creador");
            param.Add("@CompName", SqlDbType.Char, 0, "Nombre Compania");
            param.Add("@CompRNC", SqlDbType.Char, 0, "RNC");
            param.Add("@CompTele", SqlDbType.Char, 0, "Telefono Compania");
            param.Add("@CompFaxes", SqlDbType.Char, 0, "Faxes Compania");
            param.Add("@CompAddress", SqlDbType.Char, 0, "Direccion Compania");

            // Output only. HandleRowUpdated reads it after each inserted row.
            SqlParameter p1 = da.InsertCommand.Parameters.Add("@rtnRefe", SqlDbType.Int);
            p1.Direction = ParameterDirection.Output;


            // Create the Update command.
            sql = "UPDATE Company SET  COMPDATE = @CompDate, COMPUSER = @CompUser,COMPNAME = @CompName,COMPRNC = @CompRNC, COMPTELE = @CompTele,COMPFAXES=@CompFaxes,COMPADDRESS= @CompAddress"
                + " WHERE COMPREFE = @CompanyCode_old";
            da.UpdateCommand = new SqlCommand(sql, objConn);
            param = da.UpdateCommand.Parameters;

            param.Add("@CompDate", SqlDbType.Char, 0, "Fecha Creacion");
            param.Add("@CompUser", SqlDbType.Char, 0, "Usuario Creador");
            param.Add("@CompName", SqlDbType.Char, 0, "Nombre Compania");
            param.Add("@CompRNC", SqlDbType.Char, 0, "RNC");
            param.Add("@CompTele", SqlDbType.Char, 0, "Telefono Compania");
            param.Add("@CompFaxes", SqlDbType.Char, 0, "Faxes Compania");
            param.Add("@CompAddress", SqlDbType.Char, 0, "Direccion Compania");

            p1 = param.Add("@CompanyCode_old", SqlDbType.Int,
                0, "Codigo Compania");
            // Binding the key to the Original version lets a row whose key cell was edited still
            // find its old record.
            p1.SourceVersion = DataRowVersion.Original;


            // Create the Delete command.
            sql = "DELETE   from Company "
                + " WHERE COMPREFE = @CompanyCode";
            da.DeleteCommand = new SqlCommand(sql, objConn);
            param = da.DeleteCommand.Parameters;

            // Only @CompanyCode appears in the DELETE text; both parameters are bound to the key
            // column.
            param.Add("@CompanyCode", SqlDbType.Char, 0, "Codigo Compania");
            p1 = param.Add("@CompanyCode_old", SqlDbType.Char,
                0, "Codigo Compania");
            p1.SourceVersion = DataRowVersion.Original;

            // Set the event handler.
            da.RowUpdated += new SqlRowUpdatedEventHandler(HandleRowUpdated);
            da.Update(objChanges);
            da.RowUpdated -= new SqlRowUpdatedEventHandler(HandleRowUpdated);

        }
        /// <summary>
        /// Called once per row as Update runs. Only a successful insert changes m_rtnRefe, so after
        /// two inserts that yield 41 and 42, rtnRefe reads 42.
        /// </summary>
        private void HandleRowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            if (e.Status == UpdateStatus.Continue
                && e.StatementType == StatementType.Insert)
            {
                // Retrieve the identity value of the inserted row.
                m_rtnRefe = int.Parse(da.InsertCommand.Parameters["@rtnRefe"].Value.ToString());
            }
            if (e.Status == UpdateStatus.Continue
                && e.StatementType == StatementType.Update)
            {
            }
        }
        #endregion
    }
    #endregion
}
