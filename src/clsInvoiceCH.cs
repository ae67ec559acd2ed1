/*
 * Loads one invoice header row from InvoiceCustH by the invoice key given to the constructor.
 * getInvoiceCHData runs the same parameterised command twice. First a data adapter fills
 * tblInvoiceCH with every matching row. Then a reader copies the first row's columns into private
 * fields, which the read-only properties expose. The adapter and table stay on the object so
 * callers can reuse them after the load.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace solutions
{
	/// <summary>
	/// Most value properties are filled only by getInvoiceCHData, so they read as defaults until it
	/// has run and found a row.
	/// </summary>
	internal class clsInvoiceCH : SolutionsDB
	{

		//Private Field ---------------------------------------
		private string          m_invchInvoice;
		private int             m_invchsecuencia;
		private DateTime        m_invchDateTime;
		private string          m_invchCustID;
		private string          m_invchCustName;
		private string          m_invchRNC;
		private string          m_invchCachierName;
		private string          m_invchCachierID;
		private string          m_invchStatus;
		private double          m_invchSubtotal;
		private double          m_invchTaxes;
		private double          m_invchTotal;

		/// <summary>
		/// Kept after loading so a caller can pair it with tblInvoiceCH, which it filled.
		/// </summary>
		private SqlDataAdapter  m_dainvCH;
		private DataTable       m_tblInvoiceCH;


		//Constructor ---------------------------------------
		public clsInvoiceCH(string prmInvoice)
		{
			m_invchInvoice = prmInvoice;
		}


		//Public Property -----------------------------------
		public string invchInvoice
		{
			get
			{
				return m_invchInvoice;
			}
		}


		public DateTime invchDateTime
		{
			get
			{
				return m_invchDateTime;
			}
		}


		public int invchsecuencia
		{
			get
			{
				return m_invchsecuencia;
			}
		}


		public string invchCustID
		{
			get
			{
				return m_invchCustID;
			}
		}

		public string invchCustName
		{
			get
			{
				return m_invchCustName;
			}
		}


		public string invchRNC
		{
			get
			{
				return m_invchRNC;
			}
		}


		public string invchCachierName
		{
			get
			{
				return m_invchCachierName;
			}
		}


		public string invchCachierID
		{
			get
			{
				return m_invchCachierID;
			}
		}

		public double invchSubtotal
		{
			get
			{
				return m_invchSubtotal;
			}
		}

		public double invchTaxes
		{
			get
			{
				return m_invchTaxes;
			}
		}

		public double invchTotal
		{
			get
			{
				return m_invchTotal;
			}
		}



		public string invchStatus
		{
			get
			{
				return m_invchStatus;
			}
		}

		public SqlDataAdapter dainvCH
		{
			get
			{
				return m_dainvCH;
			}
		}


		public DataTable tblInvoiceCH
		{
			get
			{
				return m_tblInvoiceCH;
			}
		}




		//Method ---------------------------------------
		public void getInvoiceCHData()
		{
			//Create Connectiion
			SqlConnection SolutionsCnn = new SqlConnection();
			SolutionsCnn = GetSolutionsCnn();

			//Create SqlParameter
			SqlParameter paraminvoice  = new SqlParameter();
			paraminvoice.ParameterName = "@invoice";
			paraminvoice.Value         = m_invchInvoice;

			//Sql Statement
			string mSql ="select * from InvoiceCustH " +
				" where INVCHINVOICE = @invoice ";

			//Create SqlCommand
			SqlCommand cmd = new SqlCommand(mSql, SolutionsCnn);
			cmd.Parameters.Add(paraminvoice);


			//Fill DataTable
			m_dainvCH            = new SqlDataAdapter(cmd);
			DataSet ds           = new DataSet();
			// Fill opens the closed connection itself and closes it again, so the table is loaded
			// before the explicit Open below, and cmd is then reused for the reader.
			dainvCH.Fill(ds);
			// Fill names the first result set "Table" by default, and all matching rows land in
			// it, not only the first.
			m_tblInvoiceCH       = ds.Tables["Table"];


			//Sql Connection Open
			SolutionsCnn.Open();

			//Populate Variable
			try
			{
				SqlDataReader rs;
				rs = cmd.ExecuteReader();
				// Only the first row is copied; with no match, every field keeps its earlier
				// value, and on a new object that is the default.
				if(rs.Read())
				{
					// Overwrites the constructor's key with the value as stored in the row.
					m_invchInvoice         = rs["INVCHINVOICE"].ToString();
					// A NULL in the date or amount columns makes Convert throw partway through,
					// which leaves the earlier fields already set.
					m_invchDateTime        = Convert.ToDateTime(rs["INVCHDATETIME"]);
					m_invchCustID          = rs["INVCHCUSTID"].ToString();
					m_invchCustName        = rs["INVCHCUSTNAME"].ToString();
					m_invchRNC             = rs["INVCHRNC"].ToString();
					m_invchCachierName     = rs["INVCHCACHIERNAME"].ToString();
					m_invchCachierID       = rs["INVCHCACHIERID"].ToString();
					m_invchSubtotal        = Convert.ToDouble(rs["INVCHSUBTOTAL"]);
					m_invchTaxes           = Convert.ToDouble(rs["INVCHTAXES"]);
					m_invchTotal           = Convert.ToDouble(rs["INVCHTOTAL"]);
					m_invchStatus          = rs["INVCHSTATUS"].ToString();
				}
				// The finally block still closes the connection if the reader throws, and calling
				// Close on a connection that is already closed has no effect.
				rs.Close();

				//Close Connection
				SolutionsCnn.Close();
			}
			finally { SolutionsCnn.Close(); }
		}
	}
}
