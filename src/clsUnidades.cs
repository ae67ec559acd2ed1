/*
 * Checks whether unidadReci exactly matches an UNIUNIDAD value in unidades. If it does, getUnidad
 * copies that value into Unidad and returns true.
 */
using System.Data.SqlClient;

namespace solutions
{
    class clsUnidades : SolutionsDB
    {
        /// <summary>
        /// Reset at the start of each getUnidad call, so a previous match does not carry over.
        /// </summary>
        bool getDataItems = false;

		private string m_unidad;
		private string m_unidadReci;
		public string unidadReci
		{
			get { return m_unidadReci; }
			set { m_unidadReci = value;}
		}
		public string Unidad
		{
			get { return m_unidad; }
			set { m_unidad = value; }
		}

		public clsUnidades() {}

        /// <summary>
        /// Copies UNIUNIDAD into Unidad when a row matches unidadReci exactly, and returns whether
        /// one did.
        /// </summary>
        public bool getUnidad()
        {
            getDataItems = false;
            SqlConnection objConn = new SqlConnection();
            objConn = GetSolutionsCnn();
            objConn.Open();
            try
            {


                SqlCommand objCmd = objConn.CreateCommand();

                objCmd.CommandText = "Select * from unidades where UNIUNIDAD= @unidad";
                // A null unidadReci is sent as an empty string rather than as a database NULL.
                objCmd.Parameters.AddWithValue("@unidad", m_unidadReci ?? "");
                SqlDataReader dr = objCmd.ExecuteReader();
                // With no match, Unidad keeps whatever value it held before the call.
                if (dr.Read())
                {
                    Unidad = dr["UNIUNIDAD"].ToString();
                    getDataItems = true;
                }
                // The finally block closes the connection again; closing a connection that is
                // already closed has no effect.
                objConn.Close();
            }
            finally { objConn.Close(); }
            return getDataItems;
        }

        
    }
}
