/*
 * Loads one EmploeeyGroup row into this object's properties, using the number given to the
 * constructor as the key. getEMPLData runs a parameterised SELECT on a connection from the base
 * class's GetSolutionsCnn and copies the first returned row into the four backing fields. Any
 * SqlException becomes an ApplicationException that carries only its message.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace solutions
{
    /// <summary>
    /// Data Access Layer for clsEmploeey.
    /// This class allows to manipulate clsEmploeey on the database
    /// </summary>
    ///Creation Date: 08/08/2013
    ///

    public class clsEmploeey: SolutionsDB
    {
        //************** Property to handle Table ************
        private int mEmploeey; 
        /// <summary>
        /// The value stored here is the only key getEMPLData uses. The parameterless constructor
        /// leaves it at 0, so a lookup then searches for EMPLREFE = 0.
        /// </summary>
        public clsEmploeey(int pEmploeey)       
        {
            mEmploeey = pEmploeey;
        }
        public clsEmploeey()
        {

        }

        //******************************************************
        // Here are all the properties for the table

        private int m_EMPLREFE;

        public int clsEMPLREFE
        {
            get { return m_EMPLREFE; }
            set { m_EMPLREFE = value; }
        }

        private string m_EMPLPOSITION;

        public string clsEMPLPOSITION
        {
            get { return m_EMPLPOSITION; }
            set { m_EMPLPOSITION = value; }
        }

        private DateTime m_EMPLDATE;

        public DateTime clsEMPLDATE
        {
            get { return m_EMPLDATE; }
            set { m_EMPLDATE = value; }
        }

        private string m_EMPLUSER;

        public string clsEMPLUSER
        {
            get { return m_EMPLUSER; }
            set { m_EMPLUSER = value; }
        }


        /// <summary>
        /// Only the first returned row is read. When no row matches, the properties keep whatever
        /// they held before, and nothing reports the miss to the caller.
        /// </summary>
        public void getEMPLData()
        {
            try
            {
                SqlConnection cn = new SqlConnection();
                cn = GetSolutionsCnn();
                SqlParameter param = new SqlParameter();
                param.ParameterName = "@Emploeey";
                param.Value = mEmploeey;


                cn.Open();
                try
                {

                    SqlCommand myCommand = cn.CreateCommand();
                    myCommand.Parameters.Add(param);
                    myCommand.CommandText = "SELECT * FROM EmploeeyGroup WHERE EMPLREFE = @Emploeey";

                    SqlDataReader myReader = myCommand.ExecuteReader();
                    if (myReader.Read())
                    {

                        m_EMPLREFE = Convert.ToInt32(myReader["EMPLREFE"]);
                        // clsEMPLPOSITION is filled from the EMPLDESCRI column, not from a column
                        // named after the property.
                        m_EMPLPOSITION = myReader["EMPLDESCRI"].ToString();
                        m_EMPLDATE = Convert.ToDateTime(myReader["EMPLDATE"]);
                        m_EMPLUSER = myReader["EMPLUSER"].ToString();

                    }

                    myReader.Close();
                }
                finally { cn.Close(); }

            }
            catch (SqlException ex)
            {
                // Callers see an ApplicationException rather than a SqlException, and only the
                // message text is carried over.
                throw new ApplicationException(ex.Message);
            }

        }
    }
}
