/*
 * Writes edits made to an order-lines table back to OrderDetails through a SqlDataAdapter supplied
 * by the caller. getUpdateData opens a connection and builds insert, update and delete commands
 * whose parameters read the aliased columns of the clsOrderDetails query. It then calls Update on
 * tbl. For every delete the database accepts, a RowUpdated handler passes the negated received
 * quantity to clsItems.UpdateQuantity.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace solutions
{
	class clsUpdateOrderDetails : SolutionsDB
	{
		private SqlDataAdapter da;
		private DataSet ds;
		private DataTable tblOr;
		private int m_ReturnOrder;
	    private int m_order;


		private	string daInsertOrderCmd;
		private string daUpdateOrderCmd;
		private string daDeleteOrderCmd;

		/// <summary>
		/// Holds the rows that getUpdateData sends. Only the constructors taking a DataTable
		/// replace this empty table; the DataSet from the first constructor goes to ds instead.
		/// </summary>
		private DataTable tbl = new DataTable();


		public clsUpdateOrderDetails(SqlDataAdapter pda, DataSet pds,int order)
		{
			da = pda;
			ds = pds;
	        m_order = order;

		}


		/// <summary>
		/// This constructor and the parameterless one leave da null. getUpdateData uses da right
		/// away, so only the other two constructors can be followed by that call.
		/// </summary>
		public clsUpdateOrderDetails(DataTable tblOr,int order)
		{
			tbl = tblOr;
			m_order = order;
		}
		public clsUpdateOrderDetails(SqlDataAdapter pda, DataTable tblOr)
		{
			da = pda;
			tbl = tblOr;

		}

		public clsUpdateOrderDetails()
		{
		}
		public int clsReturnOrder
		{
			get 
			{
				return m_ReturnOrder;
			}

		}



		public void getUpdateData()
		{
			SqlParameterCollection parms;
			SqlParameter parm;
			SqlConnection myConnection = new SqlConnection();
			myConnection = GetSolutionsCnn();

			// The connection is opened before Update, so the adapter keeps it open; it is closed
			// after Update, whether or not it throws.
			myConnection.Open();

		    daInsertOrderCmd = "Insert into OrderDetails  (ORDDORDERNUMBER, ORDDITEM,ORDDQUANTITY, ORDDQUTRECI, ORDDDEDATE,ORDDORDERCOST) Values  (@pOrderNumber, @pItem,@pQuantity, @pQuantityRecive,@pDate,@pCostInThisOrder)";

			da.InsertCommand = new SqlCommand(daInsertOrderCmd,myConnection);

			parms = da.InsertCommand.Parameters;
			// Each parameter takes its value from the named column of the row being saved, so tbl
			// must carry the aliases produced by clsOrderDetails.
			parms.Add("@pOrderNumber",SqlDbType.Int,0,"Numero Orden");
			parms.Add("@pItem",SqlDbType.Char,0,"Codigo Articulo");
			parms.Add("@pQuantity",SqlDbType.Decimal,0,"Cantidad Ordenada");
			parms.Add("@pQuantityRecive",SqlDbType.Decimal,0,"Recibido Hoy");
			parms.Add("@pDate",SqlDbType.DateTime,0,"Fecha Orden");
			parms.Add("@pCostInThisOrder", SqlDbType.Decimal, 0, "Costo Orden");

			daUpdateOrderCmd = "UPDATE [OrderDetails] SET ORDDORDERNUMBER = @pOrderNumber, " +
				"ORDDITEM= @pItem, ORDDQUANTITY = @pQuantity, ORDDQUTRECI=@pQuantityRecive,ORDDDEDATE=@pDate, ORDDORDERCOST=@pCostInThisOrder " +
				"WHERE ORDDORDERNUMBER = @pOrderNumber_Old and ORDDITEM= @pItem_Old and ORDDQUANTITY = @pQuantity_Old and " +
				" ORDDQUTRECI=@pQuantityRecive_Old and ORDDDEDATE=@pDate_Old and ORDDORDERCOST=@pCostInThisOrder_Old";
 
			da.UpdateCommand = new SqlCommand(daUpdateOrderCmd,myConnection);

			parms = da.UpdateCommand.Parameters;

			parms.Add("@pOrderNumber",SqlDbType.Int,0,"Numero Orden");
			parms.Add("@pItem",SqlDbType.Char,0,"Codigo Articulo");
			parms.Add("@pQuantity",SqlDbType.Decimal,0,"Cantidad Ordenada");
			parms.Add("@pQuantityRecive",SqlDbType.Decimal,0,"Recibido Hoy");
			parms.Add("@pDate",SqlDbType.DateTime,0,"Fecha Orden");
			parms.Add("@pCostInThisOrder", SqlDbType.Decimal, 0, "Costo Orden");

			// Original-version copies make the WHERE clause match the row as it was loaded. If any
			// of the six columns changed in the database meanwhile, or was null (= NULL never
			// matches), no row is affected and the adapter throws DBConcurrencyException, which
			// the catch below does not wrap.
			parm = parms.Add("@pOrderNumber_Old", SqlDbType.Int, 0, "Numero Orden");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pItem_Old", SqlDbType.Char, 0, "Codigo Articulo");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pQuantity_Old", SqlDbType.Decimal, 0, "Cantidad Ordenada");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pQuantityRecive_Old", SqlDbType.Decimal, 0, "Recibido Hoy");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pDate_Old", SqlDbType.DateTime, 0, "Fecha Orden");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pCostInThisOrder_Old", SqlDbType.Decimal, 0, "Costo Orden");
			parm.SourceVersion = DataRowVersion.Original;

		    daDeleteOrderCmd = "DELETE FROM OrderDetails " +
				"WHERE ORDDORDERNUMBER = @pOrderNumber_Old and ORDDITEM= @pItem_Old and ORDDQUANTITY = @pQuantity_Old and " +
				"ORDDQUTRECI=@pQuantityRecive_Old and ORDDDEDATE=@pDate_Old and ORDDORDERCOST=@pCostInThisOrder_Old";


			da.DeleteCommand = new SqlCommand(daDeleteOrderCmd,myConnection);


			parms = da.DeleteCommand.Parameters;

			parm = parms.Add("@pOrderNumber_Old", SqlDbType.Int, 0, "Numero Orden");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pItem_Old", SqlDbType.Char, 0, "Codigo Articulo");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pQuantity_Old", SqlDbType.Decimal, 0, "Cantidad Ordenada");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pQuantityRecive_Old", SqlDbType.Decimal, 0, "Recibido Hoy");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pDate_Old", SqlDbType.DateTime, 0, "Fecha Orden");
			parm.SourceVersion = DataRowVersion.Original;
			parm = parms.Add("@pCostInThisOrder_Old", SqlDbType.Decimal, 0, "Costo Orden");
			parm.SourceVersion = DataRowVersion.Original;


		// The handler is attached only for this Update and removed in finally. An equal delegate
		// removes it, so repeated calls do not stack handlers.
		da.RowUpdated += new SqlRowUpdatedEventHandler(HandleRowUpdated);

			try
			{
				// Rows are written one statement at a time without a transaction. An error stops
				// the run with earlier rows already saved and their UpdateQuantity calls already
				// made.
				da.Update(tbl);
			}
			catch (SqlException sqlexp)
			{

				throw new ApplicationException("Call Marco or send an email to marco@mail.example " + sqlexp.Message);
			}
			finally
			{
				da.RowUpdated -= new SqlRowUpdatedEventHandler(HandleRowUpdated);
				myConnection.Close();
			}
		}

		private void HandleRowUpdated(object sender, SqlRowUpdatedEventArgs e)
		{

			// Only successful deletes reach clsItems; inserts and updates leave item quantities
			// alone here.
			if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Delete)
			{
				// The delete command's parameters still hold the original values of the row just
				// deleted.
				string item = da.DeleteCommand.Parameters["@pItem_Old"].Value.ToString();
				decimal quantityRec =  Decimal.Parse(da.DeleteCommand.Parameters["@pQuantityRecive_Old"].Value.ToString())*-1;

				clsItems itms  = new clsItems();
				// The received quantity is negated, so a deleted line with 5 received passes -5
				// for its item code.
				itms.UpdateQuantity(da.DeleteCommand.Parameters["@pItem_Old"].Value.ToString(), (Decimal.Parse(da.DeleteCommand.Parameters["@pQuantityRecive_Old"].Value.ToString())* -1));
			}
		}
	}
}
