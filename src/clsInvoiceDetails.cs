/*
 * Reads and saves the lines of one supplier invoice in InvoiceDetails. getInvoiceDetails loads the
 * rows with Spanish display aliases as column names and reports whether any row exists.
 * updateInvoiceDetails saves an edited table by binding its commands to those same alias names. So
 * a table passed in for saving must carry the alias columns that getInvoiceDetails produces.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace solutions
{
	/// <summary>
	/// Clase clsInvoiceDetails : controla los articulos de las facturas de compras
	/// </summary>
    class clsInvoiceDetails : SolutionsDB
	{
		/// <summary>
		/// Set only by the int constructor; after the parameterless constructor it stays 0, and
		/// getInvoiceDetails then looks up invoice '0'.
		/// </summary>
		private int m_invoice;
        private DataTable m_tbl;
		private DataSet m_DS;
        private SqlDataAdapter m_Da;

        public clsInvoiceDetails(int pInvoiceNumber)
		{
			m_invoice = pInvoiceNumber;

		}
        
        public clsInvoiceDetails()
        {
        }
        
        public DataTable tbl
		{
			get {return m_tbl;}
		}
/// <summary>
/// Metodo que trae los detalles de una factura provedor
/// </summary>
        public Boolean getInvoiceDetails()
		{
			
            m_DS = new DataSet();

            Boolean InvoiceExists;
            
			SqlConnection sqlConn		= new SqlConnection();
			sqlConn						=	GetSolutionsCnn();

			sqlConn.Open();

            // The aliases become the DataTable's column names and must match the SourceColumn
            // names in updateInvoiceDetails; m_invoice is an int, so the quoted text holds only
            // its digits.
            string cmdString = "Select INVDREFE as [Codigo Factura], INVDINVOICE as [Numero Factura], INVDITEM as [Codigo Articulo], INVDCOSTO as [Costo Articulo], " +
                    "INVDQUANTITY as [Cantidad Recivida], INVDEXPIRDATE  as [Fecha Expiracion], INVDTAX as [Impuestos]  from InvoiceDetails Where  INVDINVOICE = '" + m_invoice + "' ";

            m_Da = new SqlDataAdapter(cmdString,sqlConn);
            // The connection is already open here, so Fill leaves it open for the reader below.
            m_Da.Fill(m_DS);

            m_tbl = m_DS.Tables["Table"];

			SqlCommand sqlCmd = new SqlCommand(cmdString, sqlConn);
			SqlDataReader sqlReader;

			// Runs the same query a second time only to test for at least one row: true means the
			// invoice has at least one detail line.
			sqlReader = sqlCmd.ExecuteReader();

            if (sqlReader.Read())
            {
                InvoiceExists = true;
            }
            else
            {
                InvoiceExists = false;
            }

            sqlReader.Close();
			sqlConn.Close();

            return InvoiceExists;
		}

        /// <summary>
        /// pTbl must use the alias column names. Because the connection is never opened here, the
        /// adapter's Update opens and closes it on its own.
        /// </summary>
        public void updateInvoiceDetails(DataTable pTbl)
        {
            SqlParameterCollection SqlSalesRepParameters;
            SqlParameter SqlSalesRepParameter;
            SqlConnection sqlclCnn = new SqlConnection();
            sqlclCnn = GetSolutionsCnn();
            SqlDataAdapter _SqlSalesRepsDA = new SqlDataAdapter();
            DataTable myDt = pTbl;
        
            // "Codigo Factura" (INVDREFE) is not inserted; only the other six columns are written.
            string sqlIns = "INSERT INTO InvoiceDetails (INVDINVOICE,INVDITEM,INVDCOSTO,INVDQUANTITY,INVDEXPIRDATE,INVDTAX) " +
               "VALUES(@invInvoice,@invItem,@invCosto,@invQuantity,@invExpireDate, @invTax)";

            _SqlSalesRepsDA.InsertCommand = new SqlCommand(sqlIns, sqlclCnn);
            SqlSalesRepParameters = _SqlSalesRepsDA.InsertCommand.Parameters;
            SqlSalesRepParameters.Add("@invInvoice", SqlDbType.Char, 0, "Numero Factura");
            SqlSalesRepParameters.Add("@invItem", SqlDbType.Char, 0, "Codigo Articulo");
            SqlSalesRepParameters.Add("@invCosto", SqlDbType.Decimal, 0, "Costo Articulo");
            SqlSalesRepParameters.Add("@invQuantity", SqlDbType.Decimal, 0, "Cantidad Recivida");
            SqlSalesRepParameters.Add("@invExpireDate", SqlDbType.DateTime, 0, "Fecha Expiracion");
            SqlSalesRepParameters.Add("@invTax", SqlDbType.Decimal, 0, "Impuestos");


            string sqlUpd = "UPDATE InvoiceDetails SET  INVDINVOICE = @invInvoice, " +
                                                        "INVDITEM = @invItem," +
                                                        "INVDCOSTO = @invCosto," +
                                                        "INVDQUANTITY = @invQuantity , " +
                                                        "INVDEXPIRDATE = @invExpireDate, " +
                                                        "INVDTAX = @invTax " +
                                    " WHERE INVDREFE = @invRefe_old";

            _SqlSalesRepsDA.UpdateCommand = new SqlCommand(sqlUpd, sqlclCnn);
            SqlSalesRepParameters = _SqlSalesRepsDA.UpdateCommand.Parameters;
            SqlSalesRepParameters.Add("@invInvoice", SqlDbType.Char, 0, "Numero Factura");
		    SqlSalesRepParameters.Add("@invItem", SqlDbType.Char, 0, "Codigo Articulo");
            SqlSalesRepParameters.Add("@invCosto", SqlDbType.Decimal, 0, "Costo Articulo");
            SqlSalesRepParameters.Add("@invQuantity", SqlDbType.Decimal, 0, "Cantidad Recivida");
            SqlSalesRepParameters.Add("@invExpireDate", SqlDbType.DateTime, 0, "Fecha Expiracion");
            SqlSalesRepParameters.Add("@invTax", SqlDbType.Decimal, 0, "Impuestos");

            // Original version, so a row whose key cell was edited still updates the database row
            // it was loaded from.
            SqlSalesRepParameter = SqlSalesRepParameters.Add("@invRefe_old", SqlDbType.Int, 0, "Codigo Factura");
            SqlSalesRepParameter.SourceVersion = DataRowVersion.Original;

            // The row to delete is found by INVDREFE, read from the "Codigo Factura" column.
            string sqlDel = "DELETE   from InvoiceDetails  WHERE INVDREFE = @invRefe";

            _SqlSalesRepsDA.DeleteCommand = new SqlCommand(sqlDel, sqlclCnn);
            SqlSalesRepParameters = _SqlSalesRepsDA.DeleteCommand.Parameters;
            SqlSalesRepParameters.Add("@invRefe", SqlDbType.Char, 0, "Codigo Factura");
            SqlSalesRepParameter = SqlSalesRepParameters.Add("@invRefe_old", SqlDbType.Char, 0, "Codigo Factura");
            SqlSalesRepParameter.SourceVersion = DataRowVersion.Original;

            // Unlike the other save methods, this one does not wrap SqlException; it reaches the
            // caller unchanged.
            _SqlSalesRepsDA.Update(myDt);

        }
	}
}
