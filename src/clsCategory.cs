/*
 * Reads and writes rows of the CategoryGroup table through the fields behind the public
 * properties, mostly keyed by the integer given to the constructor and kept in mCategory.
 * getCateData loads a row by that key, and getCategoryByDescri finds a key by description.
 * updateCatalog, insertCategory and deleteCategory write the fields back and report whether a row
 * was affected. Every method opens its own connection from GetSolutionsCnn, closes it in a finally
 * block, and turns a SqlException into an ApplicationException with the same message.
 */
using System;
using System.Data.SqlClient;

namespace solutions
{
    public class clsCategory : SolutionsDB
    {

        private int mCategory;

        private int m_CATEREFE;
        private string m_CATEDESCRI;
        private DateTime m_CATEDATE;
        private string m_CATEUSER;
        /// <summary>
        /// Outcome of the last update, insert and delete, returned by the matching method.
        /// </summary>
        private bool Update;
        private bool insert;
        private bool delete;


        public clsCategory(int pCategory)
        {
            mCategory = pCategory;
        }
        public clsCategory()
        { }

        public int clsCATEREFE
        {
            get { return m_CATEREFE; }
            set { m_CATEREFE = value; }
        }

        public string clsCATEDESCRI
        {
            get { return m_CATEDESCRI; }
            set { m_CATEDESCRI = value; }
        }

        public DateTime clsCATEDATE
        {
            get { return m_CATEDATE; }
            set { m_CATEDATE = value; }
        }

        public string clsCATEUSER
        {
            get { return m_CATEUSER; }
            set { m_CATEUSER = value; }
        }
        /// <summary>
        /// Looks up the key of the first row whose CATEDESCRI equals the clsCATEDESCRI value and
        /// stores it only in m_CATEREFE. mCategory is unchanged, so a later getCateData, update or
        /// delete still uses the constructor's key. No match leaves m_CATEREFE as it was.
        /// </summary>
        public void getCategoryByDescri()
        {

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn = GetSolutionsCnn();
                SqlParameter param = new SqlParameter();
                param.ParameterName = "@pDescription";
                // The description must be set beforehand: a null Value counts as a parameter not
                // supplied, and the failed command surfaces as an ApplicationException.
                param.Value = m_CATEDESCRI;


                cnn.Open();
                try
                {
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.Parameters.Add(param);
                    cmd.CommandText = "SELECT * FROM CategoryGroup WHERE CATEDESCRI=@pDescription";


                    SqlDataReader reader = cmd.ExecuteReader();
                    // With duplicate descriptions, only the first row the reader returns is used.
                    if (reader.Read())
                    {
                        // Only the key is copied; description, date and user keep the values the
                        // caller set.
                        m_CATEREFE = Convert.ToInt32(reader["CATEREFE"]);
                    

                    }
                    reader.Close();
                    cnn.Close();
                }
                finally { cnn.Close(); }
            }
            catch (SqlException ex)
            {
                throw new ApplicationException(ex.Message);
            }

        }
        /// <summary>
        /// Loads the first row with CATEREFE = mCategory into the fields; with no match, they keep
        /// their values. A NULL date column makes Convert.ToDateTime throw InvalidCastException,
        /// which is not a SqlException and so escapes the catch.
        /// </summary>
        public void getCateData()
        {

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn = GetSolutionsCnn();
                SqlParameter param = new SqlParameter();
                param.ParameterName = "@Category";
                param.Value = mCategory;

                cnn.Open();
                try
                {
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.Parameters.Add(param);
                    cmd.CommandText = "SELECT * FROM CategoryGroup WHERE CATEREFE = @Category";

                    SqlDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        m_CATEREFE = Convert.ToInt32(reader["CATEREFE"]);                    
                        m_CATEDESCRI = reader["CATEDESCRI"].ToString();
                        m_CATEDATE = Convert.ToDateTime(reader["CATEDATE"]);
                        m_CATEUSER = reader["CATEUSER"].ToString();

                    }
                    reader.Close();
                    cnn.Close();
                }
                finally { cnn.Close(); }

            }
            catch (SqlException ex)
            {
                throw new ApplicationException(ex.Message);
            }
        }
        /// <summary>
        /// Overwrites description, date and user of the CategoryGroup row keyed by mCategory.
        /// Returns true when at least one row changed and false when none matched.
        /// </summary>
        public bool updateCatalog()
        {

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn = GetSolutionsCnn();
                SqlCommand cmd = cnn.CreateCommand();

                SqlParameter param1 = new SqlParameter();
                param1.ParameterName = "@Category";
                param1.Value = mCategory;
                cmd.Parameters.Add(param1);


                SqlParameter param2 = new SqlParameter();
                param2.ParameterName = "@Description";
                // Unlike clsCatalog, there is no ?? "" here, so a null description or user leaves
                // the parameter unsupplied and the update ends in an ApplicationException.
                param2.Value = m_CATEDESCRI;
                cmd.Parameters.Add(param2);

                SqlParameter param3 = new SqlParameter();
                param3.ParameterName = "@Date";
                param3.Value = m_CATEDATE;
                cmd.Parameters.Add(param3);

                SqlParameter param4 = new SqlParameter();
                param4.ParameterName = "@User";
                param4.Value = m_CATEUSER;
                cmd.Parameters.Add(param4);
                cnn.Open();
                try
                {
                    string strSql = "UPDATE CategoryGroup SET  CATEDESCRI = @Description,CATEDATE= @Date " +
                    ",CATEUSER= @User WHERE CATEREFE = @Category";
                    cmd.CommandText = strSql;
                    // ExecuteNonQuery returns the affected row count: for example 1 for a found
                    // row and 0 for a missing key.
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
        /// Adds a row from description, date and user. CATEREFE is left to the database, and its
        /// new value is not read back into any field.
        /// </summary>
        public bool insertCategory()
        {

            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn = GetSolutionsCnn();
                SqlCommand cmd = cnn.CreateCommand();

                SqlParameter param1 = new SqlParameter();
                param1.ParameterName = "@Category";
                param1.Value = mCategory;
                cmd.Parameters.Add(param1);

                SqlParameter param2 = new SqlParameter();
                param2.ParameterName = "@Description";
                param2.Value = m_CATEDESCRI;
                cmd.Parameters.Add(param2);

                SqlParameter param3 = new SqlParameter();
                param3.ParameterName = "@Date";
                param3.Value = m_CATEDATE;
                cmd.Parameters.Add(param3);

                SqlParameter param4 = new SqlParameter();
                param4.ParameterName = "@User";
                param4.Value = m_CATEUSER;
                cmd.Parameters.Add(param4);

                cnn.Open();
                try
                {
                    String strSql = "INSERT INTO CategoryGroup (CATEDESCRI,CATEDATE,CATEUSER)VALUES(@Description,@Date , @User)";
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
        /// Deletes the row keyed by mCategory and returns false if none matched.
        /// </summary>
        public bool deleteCategory()
        {
            try
            {
                SqlConnection cnn = new SqlConnection();
                cnn = GetSolutionsCnn();
                SqlCommand cmd = cnn.CreateCommand();


                SqlParameter param1 = new SqlParameter();
                param1.ParameterName = "@Category";
                param1.Value = mCategory;
                cmd.Parameters.Add(param1);


                cnn.Open();
                try
                {
                    string strSql = "DELETE FROM CategoryGroup WHERE CATEREFE = @Category ";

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
