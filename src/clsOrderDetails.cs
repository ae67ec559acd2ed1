/*
 * Loads the lines of one order, joined to their items, into a DataSet through a SqlDataAdapter and
 * keeps the adapter, DataSet and table for callers. The order number comes from the constructor
 * into mOrder. getOrderDetailsData must run before tblOrderD, rtnDa or rtnDs are read, because
 * they stay null until then. The Spanish column aliases in the query are the source column names
 * that clsUpdateOrderDetails binds its insert, update and delete parameters to, so the loaded
 * table can be edited and saved through that class.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace solutions
{
	public class clsOrderDetails: SolutionsDB
	{
		public int mOrderDetails;
		/// <summary>
		/// Order number matched against ORDDORDERNUMBER; it stays 0 when the parameterless
		/// constructor is used.
		/// </summary>
		private int mOrder;

		private int m_ORDDREFE;
		private int m_ORDDORDERNUMBER;
		private string m_ORDDITEM;
		private decimal m_ORDDQUANTITY;

		private DataTable m_tblOrderD;
		private DataSet m_rtnDs;
		private SqlDataAdapter m_rtnDa;
		public clsOrderDetails(int pOrder)
		{
			mOrder = pOrder;
		}
		public clsOrderDetails()
		{
		}
		#region properties

	
	
		public int clsORDDREFE
		{
			get
			{
				return m_ORDDREFE;
			}
			set
			{
				m_ORDDREFE = value;
			}
		}
	
	
		public int clsORDDORDERNUMBER
		{
			get
			{
				return m_ORDDORDERNUMBER;
			}
			set
			{
				m_ORDDORDERNUMBER = value;
			}
		}
	
	
		public string clsORDDITEM
		{
			get
			{
				return m_ORDDITEM;
			}
			set
			{
				m_ORDDITEM = value;
			}
		}
	
	
		public decimal clsORDDQUANTITY
		{
			get
			{
				return m_ORDDQUANTITY;
			}
			set
			{
				m_ORDDQUANTITY = value;
			}
		}
	
	
		public DataTable tblOrderD
		{
			get
			{
				return m_tblOrderD;
			}
		}

		public SqlDataAdapter rtnDa
		{
			get
			{
				return m_rtnDa;
			}
		}
		public DataSet rtnDs
		{
			get
			{
				return m_rtnDs;
			}
		}
		#endregion Methods

		#region DAL Methods
		public void getOrderDetailsData()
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


					SqlCommand myCommand = myConnection.CreateCommand();

					myCommand.Parameters.Add(parm);

					myCommand.CommandText = "SELECT * FROM OrderDetails WHERE ORDDREFE = @Order";

					if (mOrder == 999999)
					{
						// The WHERE clause joins OrderDetails to Items on the item code, so a line
						// whose item is not in Items is left out of the result.
						m_rtnDa = new SqlDataAdapter(
							"SELECT a.ORDDORDERNUMBER as [Numero Orden],a.ORDDITEM as[Codigo Articulo], b.ITEMDESCRI as [Descripcion Articulo] , b.ITEMQUANTITY as [Cantidad Existende],b.ITEMPRICE as [Precion Venta], a.ORDDQUANTITY as [Cantidad Ordenada],a.ORDDDEDATE as [Fecha Orden] ,  a.ORDDORDERCOST as [Costo Orden], a.ORDDQUTRECI [Recibido Hoy] FROM OrderDetails a,Items b WHERE a.ORDDORDERNUMBER = '" + mOrder.ToString() + "' and a.ORDDITEM = b.ITEMNUMBER", myConnection);
					}
					else
					{
						m_rtnDa = new SqlDataAdapter(
							"SELECT a.ORDDORDERNUMBER as [Numero Orden],a.ORDDITEM as[Codigo Articulo], b.ITEMDESCRI as [Descripcion Articulo] , b.ITEMQUANTITY as [Cantidad Existende],b.ITEMPRICE as [Precion Venta], a.ORDDQUANTITY as [Cantidad Ordenada],a.ORDDDEDATE as [Fecha Orden] ,  a.ORDDORDERCOST as [Costo Orden], a.ORDDQUTRECI [Recibido Hoy] FROM OrderDetails a,Items b WHERE a.ORDDORDERNUMBER = '" + mOrder.ToString() + "' and a.ORDDITEM = b.ITEMNUMBER"
							, myConnection);
					}

					// A new DataSet is made on every call, so a DataSet taken earlier from rtnDs
					// keeps the previous data.
					m_rtnDs = new DataSet();
					m_rtnDa.Fill(m_rtnDs);	

					// Fill names the first result table "Table" when it is given a DataSet, and
					// that is the name read here.
					m_tblOrderD = m_rtnDs.Tables["Table"];

				}
				finally { myConnection.Close(); }
			}
			catch (SqlException sqlexp)
			{
				// Only the SQL error message is carried into the new exception; the SqlException
				// itself is not attached.
				throw new ApplicationException(sqlexp.Message);
			}
		}


		#endregion

	}
}
