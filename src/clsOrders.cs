/*
 * Reads one order header by its number in two passes. First a SqlDataAdapter fills rtnDs with
 * aliased columns. Then a data reader copies the first matching row into the private fields behind
 * the clsORDE properties. mOrder is set by the constructor or directly, and getOrderData must run
 * before rtDa or rtnDs are non-null. When no row matches, the fields keep whatever values they had
 * before.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace solutions
{
	public class clsOrders: SolutionsDB
	{
		/// <summary>
		/// It is public, so it can be changed between calls to getOrderData to load another order
		/// into the same object.
		/// </summary>
		public int mOrder;

		private int m_ORDEREFE;
		private DateTime m_ORDEDATDE;
		private DateTime m_ORDEDATEWANT;
		private string m_ORDEUSER;
		/// <summary>
		/// This field is set only through its property; getOrderData does not read it from the row.
		/// </summary>
		private string m_ORDEPREORITY;
		private int m_ORDEVENDOR;


		private SqlDataAdapter m_rtDa;
		private DataSet m_rtDs;
		public clsOrders(int pOrder)
		{
			mOrder = pOrder;
		}
		public clsOrders()
		{
		}
		#region properties

	
	
		public int clsORDEREFE
		{
			get
			{
				return m_ORDEREFE;
			}
			set
			{
				m_ORDEREFE = value;
			}
		}

		public DateTime clsORDEDATDE
		{
			get
			{
				return m_ORDEDATDE;
			}
			set
			{
				m_ORDEDATDE = value;
			}
		}
	
		public DateTime clsORDEDATEWANT
		{
			get
			{
				return m_ORDEDATEWANT;
			}
			set
			{
				m_ORDEDATEWANT = value;
			}
		}
	
		public string clsORDEUSER
		{
			get
			{
				return m_ORDEUSER;
			}
			set
			{
				m_ORDEUSER = value;
			}
		}
	
	
		public string clsORDEPREORITY
		{
			get
			{
				return m_ORDEPREORITY;
			}
			set
			{
				m_ORDEPREORITY = value;
			}
		}
	
	
		public int clsORDEVENDOR
		{
			get
			{
				return m_ORDEVENDOR;
			}
			set
			{
				m_ORDEVENDOR = value;
			}
		}
	
		
		
		public SqlDataAdapter rtDa
		{
			get
			{
				return m_rtDa;
			}
		}

		public DataSet rtnDs
		{
			get
			{
				return m_rtDs;
			}
		}


		#endregion Methods

		#region DAL Methods
		public void getOrderData()
		{
			try
			{
				SqlConnection myConnection = new SqlConnection();
				myConnection = GetSolutionsCnn();

				SqlParameter parm = new SqlParameter();


				parm.ParameterName = "@Order";
				parm.Value = mOrder;

				myConnection.Open();
				try
				{

					if (mOrder ==999999)
					{
						// Every column is aliased with a t prefix, so the filled table has
						// tORDEREFE and the rest instead of the table's own column names.
						m_rtDa = new SqlDataAdapter(
							"SELECT ORDEREFE as tORDEREFE,ORDEDATE as tORDEDATE,  ORDEDATEWANT as tORDEDATEWANT,ORDEUSER as tORDEUSER,ORDEVENDOR as tORDEVENDOR   FROM Orders where ORDEREFE ='" + mOrder.ToString() + "'", myConnection);
					}
					else
					{
						m_rtDa = new SqlDataAdapter(
							"SELECT ORDEREFE as tORDEREFE,ORDEDATE as tORDEDATE,  ORDEDATEWANT as tORDEDATEWANT,ORDEUSER as tORDEUSER,ORDEVENDOR as tORDEVENDOR   FROM Orders where ORDEREFE ='" + mOrder.ToString() + "'", myConnection);
					}

					m_rtDs = new DataSet();
					m_rtDa.Fill(m_rtDs);


					// The reader runs after Fill on the same open connection; Fill leaves a
					// connection it found open still open, so no reopen is needed.
					SqlCommand myCommand = myConnection.CreateCommand();

					myCommand.Parameters.Add(parm);

					myCommand.CommandText = "SELECT * FROM Orders WHERE ORDEREFE = '" + mOrder.ToString() + "'";
					SqlDataReader dr = myCommand.ExecuteReader();
					if (dr.Read())
					{
						// ORDEREFE has no DBNull check, so a null there makes Convert throw
						// InvalidCastException, which is not a SqlException.
						m_ORDEREFE = Convert.ToInt32(dr["ORDEREFE"]); ;
						// A blank date or vendor keeps its field as it was.
						if (dr["ORDEDATE"] != DBNull.Value)
							m_ORDEDATDE = Convert.ToDateTime(dr["ORDEDATE"]);
						if (dr["ORDEDATEWANT"] != DBNull.Value)
							m_ORDEDATEWANT = Convert.ToDateTime(dr["ORDEDATEWANT"]);
						// A null user is stored as an empty string, because DBNull's ToString
						// returns one.
						m_ORDEUSER = dr["ORDEUSER"].ToString();
						if (dr["ORDEVENDOR"] != DBNull.Value)
							m_ORDEVENDOR = Convert.ToInt32( dr["ORDEVENDOR"]);

					}
					dr.Close();
				}
				finally { myConnection.Close(); }

			}
			catch (SqlException sqlexp)
			{
				// Only SqlException is wrapped; other failures propagate unchanged.
				throw new ApplicationException(sqlexp.Message);
			}
		}


		#endregion

	}
}
