/*
 * Reads and writes one row of the CatalogDepartment table, chosen by the key given to the
 * constructor and kept in mCatalog. getCataData copies the row's columns into the private fields
 * behind the public properties. The write methods send those fields back, so callers set the
 * properties before calling them. Each method opens its own connection from GetSolutionsCnn,
 * closes it in a finally block, and rethrows any SqlException as an ApplicationException carrying
 * its message. The write methods return true when at least one row was affected.
 */
using System;
using System.Data.SqlClient;

namespace solutions
{
    public class clsCatalog : SolutionsDB
    {
        long mCatalog = 0;
        public string mcate;
        long m_CATAREFE;
        string m_CATADESCRI;
        DateTime m_CATADATE;
        string m_CATAUSER;
        long m_CATACATEGORY;
        double m_CATATAX;
        /// <summary>
        /// Hold the outcome of the last update, insert and delete, and are returned by the matching
        /// method.
        /// </summary>
        bool Update;
        bool insert;
        bool delete;
        /// <summary>
        /// Only this constructor sets the key. The clsCATAREFE setter changes m_CATAREFE, not
        /// mCatalog, so it does not change which row the methods use.
        /// </summary>
        public clsCatalog(long pCatalog)
        {
            mCatalog = pCatalog;
        }
        public clsCatalog()
        { }

        public long clsCATAREFE
        {
            get { return m_CATAREFE; }
            set { m_CATAREFE = value; }
        }

        public string clsCATADESCRI
        {
            get { return m_CATADESCRI; }
            set { m_CATADESCRI = value; }
        }

        public DateTime clsCATADATE
        {
            get { return m_CATADATE; }
            set { m_CATADATE = value; }
        }

        public double clsCATATAX
        {
            get { return m_CATATAX; }
            set { m_CATATAX = value; }
        }

        public string clsCATAUSER
        {
            get { return m_CATAUSER; }
            set { m_CATAUSER = value; }
        }

        public long clsCATACATEGORY
        {
            get { return m_CATACATEGORY; }
            set { m_CATACATEGORY = value; }
        }

         /// <summary>
         /// Fills the fields from the first matching row; when none matches, they keep their
         /// earlier values. A NULL text column becomes an empty string, but a NULL number or date
         /// column makes Convert throw InvalidCastException, which the SqlException handler does
         /// not catch.
         /// </summary>
         public void getCataData()
        {
            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn = GetSolutionsCnn();
                SqlParameter param = new SqlParameter();
                param.ParameterName = "@Catalog";
                param.Value = mCatalog;
                cnn.Open();
                try
                {
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.Parameters.Add(param);
                    cmd.CommandText = "SELECT * FROM CatalogDepartment WHERE CATAREFE = @Catalog";

                    SqlDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        m_CATAREFE = Convert.ToInt64(reader["CATAREFE"]);
                        m_CATADESCRI = reader["CATADESCRI"].ToString();
                        m_CATADATE = Convert.ToDateTime(reader["CATADATE"]);
                        m_CATAUSER = reader["CATAUSER"].ToString();
                        m_CATACATEGORY = Convert.ToInt64(reader["CATACATEGORY"]);
                        m_CATATAX = Convert.ToDouble(reader["CATATAX"]);
                    }
                    reader.Close();
                    cnn.Close();
                }
                finally { cnn.Close(); }

            }
            catch (SqlException ex)
            {
                // The SqlException is not attached as an inner exception, so callers see only its
                // message text.
                throw new ApplicationException(ex.Message);
            }
        }

        /// <summary>
        /// Writes the fields back to the row keyed by mCatalog and returns whether the server
        /// reported at least one affected row. A missing row therefore yields false, not an error.
        /// </summary>
        public bool updateCatalog()
        {
            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn = GetSolutionsCnn();
                SqlCommand cmd = cnn.CreateCommand();

                SqlParameter param = new SqlParameter();
                param.ParameterName = "@Catalog";
                param.Value = mCatalog;
                cmd.Parameters.Add(param);
                string strSql;
                // An empty description updates only CATACATEGORY. A null description takes the
                // full branch, because null is not equal to "", and is written as "".
                if (m_CATADESCRI != "")
                {
                    SqlParameter param2 = new SqlParameter();
                    param2.ParameterName = "@Description";
                    param2.Value = m_CATADESCRI ?? "";
                    cmd.Parameters.Add(param2);
                    SqlParameter param3 = new SqlParameter();
                    param3.ParameterName = "@User";
                    param3.Value = m_CATAUSER ?? "";
                    cmd.Parameters.Add(param3);
                    cmd.Parameters.AddWithValue("@Date", m_CATADATE);
                    cmd.Parameters.AddWithValue("@Tax", m_CATATAX);
                    // CATACATEGORY goes into the SQL text as a quoted literal built from the long
                    // (12 becomes '12'), while the other values travel as parameters.
                    strSql = "UPDATE CatalogDepartment SET  CATADESCRI =   @Description" +
                    "  ,CATADATE= @Date" +
                    ",CATAUSER= @User" +
                    ", CATACATEGORY= '" + m_CATACATEGORY.ToString() + "'" +
                    ",CATATAX= @Tax " +
                    "WHERE CATAREFE = @Catalog";
                }
                else
                {
                    // Only the category changes here; description, date, user and tax keep their
                    // stored values.
                    strSql = "UPDATE CatalogDepartment SET  CATACATEGORY = '" + m_CATACATEGORY.ToString() + "' " +
                    " WHERE CATAREFE = @Catalog ";
                }

                cnn.Open();
                try
                {
                    cmd.CommandText = strSql;
                    if (cmd.ExecuteNonQuery() > 0)
                        Update = true;
                    else
                        Update = false;

                    cnn.Close();
                }
                finally { cnn.Close(); }

            }
            catch (SqlException ex)
            {
                throw new ApplicationException(ex.Message);
            }

            return Update;
        }
        /// <summary>
        /// Adds a row built from the fields. CATAREFE is not in the column list, so the database
        /// supplies the key, and it is not read back into mCatalog or m_CATAREFE.
        /// </summary>
        public bool insertCatalog()
        {

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn = GetSolutionsCnn();
                SqlCommand cmd = cnn.CreateCommand();

                SqlParameter param = new SqlParameter();
                param.ParameterName = "@Catalog";
                param.Value = mCatalog;
                cmd.Parameters.Add(param);
                SqlParameter param2 = new SqlParameter();
                param2.ParameterName = "@Description";
                // A parameter whose Value is null counts as not supplied and fails the command, so
                // a null description or user is sent as an empty string.
                param2.Value = m_CATADESCRI ?? "";
                cmd.Parameters.Add(param2);
                SqlParameter param3 = new SqlParameter();
                param3.ParameterName = "@User";
                param3.Value = m_CATAUSER ?? "";
                cmd.Parameters.Add(param3);
                cmd.Parameters.AddWithValue("@Date", m_CATADATE);
                cmd.Parameters.AddWithValue("@Tax", m_CATATAX);
                cnn.Open();
                try
                {
                    string strSql = "INSERT INTO CatalogDepartment (CATADESCRI,CATADATE,CATAUSER,CATACATEGORY,CATATAX)VALUES(@Description,@Date , @User, '" + m_CATACATEGORY.ToString() + "', @Tax)";

                    cmd.CommandText = strSql;
                    if (cmd.ExecuteNonQuery() > 0)
                        insert = true;
                    else
                        insert = false;

                    cnn.Close();
                }
                finally { cnn.Close(); }

            }
            catch (SqlException ex)
            {
                throw new ApplicationException(ex.Message);
            }
            return insert;
        }
        /// <summary>
        /// Deletes the row keyed by mCatalog and returns false when no row matched.
        /// </summary>
        public bool deleteCatalog()
        {
            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn = GetSolutionsCnn();
                SqlCommand cmd = cnn.CreateCommand();

                SqlParameter param = new SqlParameter();
                param.ParameterName = "@Catalog";
                param.Value = mCatalog;
                cmd.Parameters.Add(param);
                cnn.Open();
                try
                {
                    string strSql = "DELETE FROM CatalogDepartment WHERE CATAREFE = @Catalog ";
                    cmd.CommandText = strSql;
                    if (cmd.ExecuteNonQuery() > 0)
                        delete = true;
                    else
                        delete = false;

                    cnn.Close();
                }
                finally { cnn.Close(); }

            }
            catch (SqlException ex)
            {
                throw new ApplicationException(ex.Message);
            }


            return delete;
        }

    }
}
