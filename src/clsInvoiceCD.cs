/*
 * Loads the lines of one customer invoice from InvoiceCustD, joined to Items for ITEMUBICA and
 * ITEMECG, and can delete every line of that invoice. The constructor supplies the invoice key.
 * getInvoiceCDData fills a DataSet and exposes its table and adapter in the shape that
 * clsInvoiceCDUpdate accepts. It also copies the first returned row into the read-only properties.
 * cleaInvoice deletes by the same key.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace solutions
{
	class clsInvoiceCD : SolutionsDB
	{
        private DateTime m_invcDateTime;
        private String m_invcInvoice;      
        private String m_invcItem;
        private String m_invcItemDescri;
        private Double m_invcQty;
        private Double m_invcPrice;
        private Double m_invcTaxes;
        private DataTable m_tblInvoiceCD;
        private DataSet m_rtnDs;
        private SqlDataAdapter m_rtnDa;

		public clsInvoiceCD()
		{
		}

        public clsInvoiceCD(String prmInvoice)
        {
           m_invcInvoice = prmInvoice;
        }

        
        public DateTime invcDateTime
        {
            get { return m_invcDateTime; }
        }

        public String invcItem
        {
            get { return m_invcItem; }
        }

        public String invcItemDescri
        {
            get { return m_invcItemDescri; }
        }

        public Double invcQty
        {
            get { return m_invcQty; }
        }

        public Double invcPrice
        {
            get { return m_invcPrice; }
        }
        public Double invcTaxes
        {
            get { return m_invcTaxes; }
        }

        public DataTable tblInvoiceCD
        {
            get { return m_tblInvoiceCD; }
        }

        public SqlDataAdapter rtnDa
        {
            get { return m_rtnDa; }
        }

        public DataSet rtnDs
        {
            get { return m_rtnDs; }
        }

        /// <summary>
        /// Deletes every InvoiceCustD row whose INVCINVOICE equals the constructor key; no stock
        /// quantity is adjusted here, unlike deletes saved through clsInvoiceCDUpdate.
        /// </summary>
        public void cleaInvoice() 

        {
            String prmInvoice = m_invcInvoice;          // parameters variables
             SqlConnection sqlclCnn = new SqlConnection();
             sqlclCnn = GetSolutionsCnn();

             sqlclCnn.Open();

             string cmdString = "DELETE InvoiceCustD where INVCINVOICE = '" + prmInvoice + "'";
             SqlCommand sqlclCmd = new SqlCommand(cmdString, sqlclCnn);
             sqlclCmd.ExecuteNonQuery();
             sqlclCnn.Close();

        }


       public void getInvoiceCDData()
		{
            
			SqlConnection sqlclCnn = new SqlConnection();
			sqlclCnn    = GetSolutionsCnn();

			SqlParameter sqlclParameter = new SqlParameter();
			sqlclParameter.ParameterName	= "@invoice";
			// A null invoice key is sent as an empty string rather than as a null parameter value.
			sqlclParameter.Value			= m_invcInvoice ?? "";

			// The inner join on INVCITEM = ITEMNUMBER leaves out any invoice line whose item has
			// no Items row.
			string cmdString = "select INVCREFE,INVCINVOICE,INVCDATETIME,INVCITEM,INVCITEMDESCRI,INVCQTY,"
                                + " INVCPRICE,INVCTAXES,INVCTOTAL, ITEMUBICA, ITEMECG from InvoiceCustD, Items where INVCINVOICE = @invoice"
                                + "  and INVCITEM = ITEMNUMBER";
			SqlCommand sqlclCmd = new SqlCommand(cmdString, sqlclCnn);
			sqlclCmd.Parameters.Add(sqlclParameter);

			sqlclCnn.Open();
			
			m_rtnDa		= new SqlDataAdapter(sqlclCmd);
			m_rtnDs	    = new DataSet();
			m_rtnDa.Fill(m_rtnDs);

			m_rtnDs		= new DataSet();
			m_rtnDa.Fill(m_rtnDs);
			// Fill names its first table "Table"; this table and m_rtnDa are what callers edit and
			// hand back for saving.
			m_tblInvoiceCD	   = m_rtnDs.Tables["Table"];

			SqlDataReader sqlclReader;
			sqlclReader								   = sqlclCmd.ExecuteReader();

			// Only the first row is copied into the fields; with no rows, the fields keep their
			// earlier values and m_invcInvoice keeps the constructor key.
			if ( sqlclReader.Read()	)
			{
				m_invcInvoice         = sqlclReader["INVCINVOICE"].ToString();		
				m_invcItem            = sqlclReader["INVCITEM"].ToString();
				m_invcItemDescri      = sqlclReader["INVCITEMDESCRI"].ToString();
				m_invcQty             = Convert.ToDouble(sqlclReader["INVCQTY"]);
				m_invcPrice           = Convert.ToDouble(sqlclReader["INVCPRICE"]);
				m_invcTaxes           = Convert.ToDouble(sqlclReader["INVCTAXES"]);
      
			}

			sqlclReader.Close();
			sqlclCnn.Close();   
   
		}
	}
}
