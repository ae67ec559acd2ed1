/*
 * Reads and advances per-type invoice counters held in the InvoiceCSecu table, one row for each
 * type number. Updatesecu does a read, an increment and a re-read in one transaction. It returns
 * the new counter and stores a new INVSEFACTURA value derived from the old one. getInvoiceSecu
 * only reads a type's whole row into the settable properties and takes no lock.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace solutions
{
	public class clsSecufactura : SolutionsDB
	{
		private string mCF;
		private int mCfType;
		private string mDescri;
		private int mSecu;
		private string mFactura;
		private string mRNC_Y_N;
		/// <summary>
		/// Holds the last counter Updatesecu returned, so a missing row makes it return the
		/// previous value: zero on a fresh object.
		/// </summary>
		private int m_rtnSecu;
		/// <summary>
		/// After Updatesecu, this holds the INVSEFACTURA value as it was before the update.
		/// </summary>
		private string m_stringInvoice;

		public clsSecufactura(int cfType)
		{
			mCfType = cfType;
		}

		public string CF
		{
			get
			{
				return mCF;
			}
			set
			{
				this.mCF = value;
			}
		}

		public int CfType
		{
			get
			{
				return mCfType;
			}
			set
			{
				this.mCfType = value;
			}
		}

		public string Descri
		{
			get
			{
				return mDescri;
			}
			set
			{
				this.mDescri = value;
			}
		}

		public int Secu
		{
			get
			{
				return mSecu;
			}
			set
			{
				this.mSecu = value;
			}
		}

		public string Factura
		{
			get
			{
				return mFactura;
			}
			set
			{
				this.mFactura = value;
			}
		}

		public string RNC_Y_N
		{
			get
			{
				return mRNC_Y_N;
			}
			set
			{
				this.mRNC_Y_N = value;
			}
		}

		public string stringInvoice
		{
			get
			{
				return m_stringInvoice;
			}
			set
			{
				this.m_stringInvoice = value;
			}
		}

		/// <summary>
		/// The three statements share one connection and one transaction, and the read holds an
		/// update lock on the row, so two callers on the same type take turns.
		/// </summary>
		public int Updatesecu()
		{
			SqlConnection SolutionsCnn = new SqlConnection();
			SolutionsCnn = GetSolutionsCnn();
			SolutionsCnn.Open();
			// If any step throws, Commit is skipped, and closing the connection in finally rolls
			// the pending transaction back, so the counter is never half-advanced.
			SqlTransaction tran = SolutionsCnn.BeginTransaction();
			try
			{
				SqlCommand cmd;
				string mSql = "Select INVSEFACTURA from [InvoiceCSecu] WITH (UPDLOCK)" + 
					" WHERE INVSETYPE = @cfType ";
				cmd = new SqlCommand(mSql, SolutionsCnn, tran);
				// Here the type goes in as a string; getInvoiceSecu passes it as an int.
				cmd.Parameters.AddWithValue("@cfType", mCfType.ToString());

				SqlDataReader rs = cmd.ExecuteReader();
				if(rs.Read())
				{
					// With no row for the type, the field keeps its earlier value and the update
					// below changes no rows.
					m_stringInvoice = rs["INVSEFACTURA"].ToString();
				}
				rs.Close();

				mSql = "Update[InvoiceCSecu] Set INVSESECU = INVSESECU +1, " + 
					" INVSEFACTURA= @factura " + 
					" WHERE INVSETYPE = @cfType ";
				cmd = new SqlCommand(mSql, SolutionsCnn, tran);
				// The new value comes from clsStringInvoice.convers applied to the old string with
				// 3, and a null result is stored as an empty string.
				cmd.Parameters.AddWithValue("@factura", (object)clsStringInvoice.convers(m_stringInvoice, 3) ?? string.Empty);
				cmd.Parameters.AddWithValue("@cfType", mCfType.ToString());
				cmd.ExecuteNonQuery();


				// The re-read runs inside the same transaction, so it sees the incremented value;
				// a stored 41 comes back as 42.
				mSql = "Select INVSESECU from [InvoiceCSecu] " + 
					" WHERE INVSETYPE = @cfType ";
				cmd = new SqlCommand(mSql, SolutionsCnn, tran);
				cmd.Parameters.AddWithValue("@cfType", mCfType.ToString());
				rs = cmd.ExecuteReader();
				if(rs.Read())
				{
					m_rtnSecu = Convert.ToInt32(rs["INVSESECU"]);
				}
				rs.Close();
				tran.Commit();
				SolutionsCnn.Close();
			}
			finally { SolutionsCnn.Close(); }
			return m_rtnSecu;
		}

		public void getInvoiceSecu()
		{
			SqlConnection SolutionsCnn = new SqlConnection();
			SolutionsCnn = GetSolutionsCnn();
			try
			{

				SqlParameter paramCfType  = new SqlParameter();
				paramCfType.ParameterName = "@mCfType";
				paramCfType.Value = mCfType;

				SolutionsCnn.Open();
				SqlCommand cmd            = SolutionsCnn.CreateCommand();
				cmd.Parameters.Add(paramCfType);
				cmd.CommandText           = "SELECT * FROM InvoiceCSecu "+
					" WHERE INVSETYPE = @mCfType";
				
				SqlDataReader rs          = cmd.ExecuteReader();
				if(rs.Read())
				{
					mCF      = rs["INVSECFNUME"].ToString();
					// The type is overwritten with the stored value, which matches the requested
					// type because of the WHERE clause.
					mCfType  = Convert.ToInt32(rs["INVSETYPE"]);
					mDescri  = rs["INVSEDESCRI"].ToString();
					mSecu    = Convert.ToInt32(rs["INVSESECU"]);
					mFactura = rs["INVSEFACTURA"].ToString();
					mRNC_Y_N = rs["INVSRNC"].ToString();
				}
				rs.Close();
				SolutionsCnn.Close();

			}
			catch(SqlException SqlExc)
			{
				// Only SqlException is wrapped, and only its message is kept; conversion errors
				// from the reads above propagate unchanged.
				throw new System.ApplicationException(SqlExc.Message);
			}
			finally { SolutionsCnn.Close(); }
		}
	}
}
