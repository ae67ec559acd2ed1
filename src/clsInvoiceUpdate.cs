/*
 * Saves the pending changes of an invoice DataTable, shaped like the one clsInvoice loads, back to
 * the invoice table through a SqlDataAdapter. InvoiceUdate builds insert, update and delete
 * commands whose parameters read each row's label-named columns, then hands the table to Update,
 * which picks a command for each changed row. A RowUpdated handler reads the identity of each
 * inserted row into rtnInvoice. The single-table constructor runs the save at once; the other only
 * stores its arguments.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace solutions
{
    class clsInvoiceUpdate : SolutionsDB
    {

        private int m_rtnInvoice;

        DataTable tbl;
        SqlDataAdapter da;


        public clsInvoiceUpdate(SqlDataAdapter prDa, DataTable prTbl)
        {
            da = prDa;
            tbl = prTbl;
        }
        /// <summary>
        /// When this constructor returns, rtnInvoice already holds the key of the last inserted
        /// row, or 0 if none was inserted.
        /// </summary>
        public clsInvoiceUpdate(DataTable prTbl)
        {
            tbl = prTbl;
            InvoiceUdate();
        }

        public int rtnInvoice { get { return m_rtnInvoice; } }

        public void InvoiceUdate()
        {
            SqlConnection cnn = new SqlConnection();
            cnn = GetSolutionsCnn();
            // A new adapter replaces any passed to the constructor, so only the commands built
            // below are used.
            da = new SqlDataAdapter();
            cnn.Open();
          
            SqlParameterCollection param;
            SqlParameter prm;
            string strSql;
            try
            {
                // The insert and the SET run as one batch, so SCOPE_IDENTITY returns the key
                // generated by this insert, and the output parameter carries it back.
                strSql = @"Insert into invoice" +
                         "(INVODATE,INVOUSER,INVOVENDOR,INVORECEIVEBY,INVOORDER," +
                         "INVOAMOUNT,INVOTOTALTAXES,INVODISCOUNT, INVOVENINVONU)" +
                         " values(@date,@user,@vendor,@receiver,@order, " +
                         "@totalamount,@totaltaxes, @discount,@vendorinvoicenumber)" +
                         "  SET @rtnInvoice = SCOPE_IDENTITY()";
                
                da.InsertCommand = new SqlCommand(strSql, cnn);
                param = da.InsertCommand.Parameters;
                
                // Size 0 lets the size be taken from each value; the last argument names the table
                // column whose current value fills the parameter.
                param.Add("@date", SqlDbType.DateTime, 0, "Fecha Factura");
                param.Add("@user", SqlDbType.Char, 0, "Usuario Creador");
                param.Add("@vendor", SqlDbType.Int, 0, "Codigo Vendedor");
                param.Add("@receiver", SqlDbType.Char, 0, "Recibido Por");
                param.Add("@order", SqlDbType.Int, 0, "Numero Orden");
                param.Add("@totalamount", SqlDbType.Decimal, 0, "Total Facturado");
                param.Add("@totaltaxes", SqlDbType.Decimal, 0, "Total Impuestos");
                param.Add("@discount", SqlDbType.Decimal, 0, "Descuetos");
                param.Add("@vendorinvoicenumber", SqlDbType.Char, 0, "Factura Vendedor");
                prm = da.InsertCommand.Parameters.Add("@rtnInvoice", SqlDbType.Int);
                prm.Direction = ParameterDirection.Output;

                
                strSql = "Update [invoice] SET INVODATE=@date,INVOUSER=@user,INVOVENDOR=@vendor," +
                    " INVORECEIVEBY=@receiver,INVOORDER=@order, INVOAMOUNT=@totalamount,INVOTOTALTAXES=@totaltaxes, INVODISCOUNT=@discount,INVOVENINVONU=@vendorinvoicenumber WHERE INVOREFE = @invoicenumber";
                da.UpdateCommand = new SqlCommand(strSql, cnn);
                param = da.UpdateCommand.Parameters;
                param.Add("@date", SqlDbType.DateTime, 0, "Fecha Factura");
                param.Add("@user", SqlDbType.Char, 0, "Usuario Creador");
                param.Add("@vendor", SqlDbType.Int, 0, "Codigo Vendedor");
                param.Add("@receiver", SqlDbType.Char, 0, "Recibido Por");
                param.Add("@order", SqlDbType.Int, 0, "Numero Orden");
                param.Add("@totalamount", SqlDbType.Decimal, 0, "Total Facturado");
                param.Add("@totaltaxes", SqlDbType.Decimal, 0, "Total Impuestos");
                param.Add("@discount", SqlDbType.Decimal, 0, "Descuetos");
                param.Add("@vendorinvoicenumber", SqlDbType.Char, 0, "Factura Vendedor");
                // Only update and delete need the row key, read from Codigo Factuta; inserts leave
                // the key to the database.
                param.Add("@invoicenumber", SqlDbType.Int, 0, "Codigo Factuta");
            }
            catch (NullReferenceException ex)
            {
                throw new ApplicationException("Erroe" + ex.Message);

            }

      

            strSql = "DELETE   from invoice WHERE INVOREFE = @invoicenumber";
            da.DeleteCommand = new SqlCommand(strSql, cnn);
            param = da.DeleteCommand.Parameters;
            param.Add("@invoicenumber", SqlDbType.Int, 0, "Codigo Factuta");
            da.RowUpdated += new SqlRowUpdatedEventHandler(HandleRowUpdated);

            try
            {
                // Update sends one command for each added, modified or deleted row according to
                // its RowState and skips unchanged rows. An update or delete that affects no row
                // throws DBConcurrencyException, which the SqlException handler does not catch.
                da.Update(tbl);
                da.RowUpdated -= new SqlRowUpdatedEventHandler(HandleRowUpdated);
            }
            catch (SqlException ex)
            {
                throw new ApplicationException("LLamar a Marco or send a email to marco@mail.example "
                    + ex.Message);
            }
            finally { cnn.Close(); }
        }

        private void HandleRowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {

            if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
            {
                // Each inserted row overwrites this value, so with several inserts rtnInvoice
                // keeps the last key. It is not written into the row's Codigo Factuta cell,
                // because @rtnInvoice has no source column.
                m_rtnInvoice = Convert.ToInt32(da.InsertCommand.Parameters["@rtnInvoice"].Value);
            }

        }

       
    }
}
