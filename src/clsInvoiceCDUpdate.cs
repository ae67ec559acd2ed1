/*
 * Saves edits to invoice lines back to InvoiceCustD and moves item stock to match. Either
 * constructor takes an adapter and the edited rows, then runs getInvoiceCDUdate at once. That
 * method builds insert, update and delete commands bound by column name and attaches
 * HandleRowUpdated for a single da.Update call. It then submits every added, changed and deleted
 * row. For each inserted row that succeeds, the handler records the new identity in m_rtnRefe and
 * takes the line's quantity out of stock through clsItemAdd; each deleted row puts its quantity
 * back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace solutions
{
	class clsInvoiceCDUpdate : SolutionsDB
	{
		/// <summary>
		/// Identity of the last row inserted by the most recent save; stays 0 when no insert
		/// succeeded.
		/// </summary>
		private int m_rtnRefe;
        DataTable tbl;
        SqlDataAdapter da;
        DataSet ds = new DataSet();

        /// <summary>
        /// The three commands are rebuilt on every save; after each row executes, the handler reads
        /// back the parameter values of these commands.
        /// </summary>
        private SqlCommand daUpdateInvoiceDCmd;
        private SqlCommand daInsertInvoiceDCmd;
        private SqlCommand daDeleteInvoiceDCmd;

        /// <summary>
        /// Creating an instance is the save itself; tblr must still carry each row's RowState
        /// (Added, Modified, Deleted), that is, it must be passed before AcceptChanges is called.
        /// </summary>
        public clsInvoiceCDUpdate(SqlDataAdapter dar, DataTable tblr)
		{
            da = dar;
            tbl = tblr;
           
            getInvoiceCDUdate();
		}


        /// <summary>
        /// This overload saves the DataSet's table "Table", the name Fill gives it.
        /// </summary>
        public clsInvoiceCDUpdate(SqlDataAdapter dar, DataSet daset)
        {
            ds = daset;
            // If the DataSet holds no table named "Table", tbl is null and the save throws before
            // any SQL runs.
            tbl = ds.Tables["Table"];
            da = dar;
            getInvoiceCDUdate();
        }

        /// <summary>
        /// Read after construction to get the INVCREFE of the last line inserted by that save.
        /// </summary>
        public int rtnRefe
		{
			get {return m_rtnRefe;}
		}

        public  void getInvoiceCDUdate()
        {
            SqlConnection sqlclCnn = new SqlConnection();
            sqlclCnn = GetSolutionsCnn();
            // All three commands are bound to this one connection, which stays open for the whole
            // Update and is closed in the finally block.
            sqlclCnn.Open();

            
            //invCData To: InvoiceCustD
            try
            {
                // After the insert, the batch sets @rtnRefe from SCOPE_IDENTITY(), so the key of
                // this row comes back, and not a key made by a trigger in another scope.
                daInsertInvoiceDCmd = new SqlCommand("Insert into InvoiceCustD(INVCINVOICE,INVCDATETIME,INVCITEM,INVCITEMDESCRI,INVCQTY,INVCPRICE,INVCTAXES,INVCTOTAL) values(@invcInvoice,@invcDateTime,@invcItem,@invcItemDescri,@invcQty, @invcPrice,@invcTaxes,@invctotal)  SET @rtnRefe = SCOPE_IDENTITY()", sqlclCnn);
                daInsertInvoiceDCmd.Parameters.Add(new SqlParameter("@invcInvoice", SqlDbType.Char));
                // Inserted rows have only Current values, so every insert parameter reads that
                // version.
                daInsertInvoiceDCmd.Parameters["@invcInvoice"].SourceVersion = DataRowVersion.Current;
                daInsertInvoiceDCmd.Parameters["@invcInvoice"].SourceColumn = "INVCINVOICE";
                daInsertInvoiceDCmd.Parameters.Add(new SqlParameter("@invcDateTime", SqlDbType.DateTime));
                daInsertInvoiceDCmd.Parameters["@invcDateTime"].SourceVersion = DataRowVersion.Current;
                daInsertInvoiceDCmd.Parameters["@invcDateTime"].SourceColumn = "INVCDATETIME";
                daInsertInvoiceDCmd.Parameters.Add(new SqlParameter("@invcItem", SqlDbType.Char));
                daInsertInvoiceDCmd.Parameters["@invcItem"].SourceVersion = DataRowVersion.Current;
                daInsertInvoiceDCmd.Parameters["@invcItem"].SourceColumn = "INVCITEM";
                daInsertInvoiceDCmd.Parameters.Add(new SqlParameter("@invcItemDescri", SqlDbType.Char));
                daInsertInvoiceDCmd.Parameters["@invcItemDescri"].SourceVersion = DataRowVersion.Current;
                daInsertInvoiceDCmd.Parameters["@invcItemDescri"].SourceColumn = "INVCITEMDESCRI";
                daInsertInvoiceDCmd.Parameters.Add(new SqlParameter("@invcQty", SqlDbType.Decimal));
                daInsertInvoiceDCmd.Parameters["@invcQty"].SourceVersion = DataRowVersion.Current;
                daInsertInvoiceDCmd.Parameters["@invcQty"].SourceColumn = "INVCQTY";
                daInsertInvoiceDCmd.Parameters.Add(new SqlParameter("@invcPrice", SqlDbType.Decimal));
                daInsertInvoiceDCmd.Parameters["@invcPrice"].SourceVersion = DataRowVersion.Current;
                daInsertInvoiceDCmd.Parameters["@invcPrice"].SourceColumn = "INVCPRICE";
                daInsertInvoiceDCmd.Parameters.Add(new SqlParameter("@invcTaxes", SqlDbType.Decimal));
                daInsertInvoiceDCmd.Parameters["@invcTaxes"].SourceVersion = DataRowVersion.Current;
                daInsertInvoiceDCmd.Parameters["@invcTaxes"].SourceColumn = "INVCTAXES";
                daInsertInvoiceDCmd.Parameters.Add(new SqlParameter("@invctotal", SqlDbType.Decimal));
                daInsertInvoiceDCmd.Parameters["@invctotal"].SourceVersion = DataRowVersion.Current;
                daInsertInvoiceDCmd.Parameters["@invctotal"].SourceColumn = "INVCTOTAL";
                // @rtnRefe has no SourceColumn, so its output value is not written into the row;
                // only HandleRowUpdated reads it.
                daInsertInvoiceDCmd.Parameters.Add(new SqlParameter("@rtnRefe", SqlDbType.Int));
                daInsertInvoiceDCmd.Parameters["@rtnRefe"].SourceVersion = DataRowVersion.Current;
                daInsertInvoiceDCmd.Parameters["@rtnRefe"].Direction = ParameterDirection.Output;

                // Rows are located by their key INVCREFE, taken from the Original values.
                daUpdateInvoiceDCmd = new SqlCommand("Update [InvoiceCustD] SET " +
                     "INVCINVOICE=@invcInvoice, " +
                     "INVCDATETIME=@invcDateTime," +
                     "INVCITEM=@invcItem, " +
                     "INVCITEMDESCRI=@invcItemDescri," +
                     "INVCQTY=@invcQty," +
                     "INVCPRICE=@invcPrice, " +
                     "INVCTAXES=@invcTaxes, " +
                     "INVCTOTAL=@invctotal " +
                     "WHERE INVCREFE=@invcrefe", sqlclCnn);

                // Each SET parameter takes the row's Current value, so each column is written with
                // its edited value.
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invcInvoice", SqlDbType.Char));
                daUpdateInvoiceDCmd.Parameters["@invcInvoice"].SourceVersion = DataRowVersion.Current;
                daUpdateInvoiceDCmd.Parameters["@invcInvoice"].SourceColumn = "INVCINVOICE";
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invcDateTime", SqlDbType.DateTime));
                daUpdateInvoiceDCmd.Parameters["@invcDateTime"].SourceVersion = DataRowVersion.Current;
                daUpdateInvoiceDCmd.Parameters["@invcDateTime"].SourceColumn = "INVCDATETIME";
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invcItem", SqlDbType.Char));
                daUpdateInvoiceDCmd.Parameters["@invcItem"].SourceVersion = DataRowVersion.Current;
                daUpdateInvoiceDCmd.Parameters["@invcItem"].SourceColumn = "INVCITEM";
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invcItemDescri", SqlDbType.Char));
                daUpdateInvoiceDCmd.Parameters["@invcItemDescri"].SourceVersion = DataRowVersion.Current;
                daUpdateInvoiceDCmd.Parameters["@invcItemDescri"].SourceColumn = "INVCITEMDESCRI";
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invcQty", SqlDbType.Decimal));
                daUpdateInvoiceDCmd.Parameters["@invcQty"].SourceVersion = DataRowVersion.Current;
                daUpdateInvoiceDCmd.Parameters["@invcQty"].SourceColumn = "INVCQTY";
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invcQty_Origi", SqlDbType.Decimal));
                daUpdateInvoiceDCmd.Parameters["@invcQty_Origi"].SourceVersion = DataRowVersion.Original;
                daUpdateInvoiceDCmd.Parameters["@invcQty_Origi"].SourceColumn = "INVCQTY";
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invcPrice", SqlDbType.Decimal));
                daUpdateInvoiceDCmd.Parameters["@invcPrice"].SourceVersion = DataRowVersion.Current;
                daUpdateInvoiceDCmd.Parameters["@invcPrice"].SourceColumn = "INVCPRICE";
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invcTaxes", SqlDbType.Decimal));
                daUpdateInvoiceDCmd.Parameters["@invcTaxes"].SourceVersion = DataRowVersion.Current;
                daUpdateInvoiceDCmd.Parameters["@invcTaxes"].SourceColumn = "INVCTAXES";
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invctotal", SqlDbType.Decimal));
                daUpdateInvoiceDCmd.Parameters["@invctotal"].SourceVersion = DataRowVersion.Current;
                daUpdateInvoiceDCmd.Parameters["@invctotal"].SourceColumn = "INVCTOTAL";
                // The Original INVCREFE is used, so a row whose key cell was edited in the table
                // still updates the database row it was loaded from.
                daUpdateInvoiceDCmd.Parameters.Add(new SqlParameter("@invcrefe", SqlDbType.Int));
                daUpdateInvoiceDCmd.Parameters["@invcrefe"].SourceVersion = DataRowVersion.Original;
                daUpdateInvoiceDCmd.Parameters["@invcrefe"].SourceColumn = "INVCREFE";

                // The delete matches invoice, item and key together, all taken from Original
                // values, because a deleted DataRow has no Current version.
                daDeleteInvoiceDCmd = new SqlCommand("DELETE [InvoiceCustD] " +
                      "WHERE INVCINVOICE = @invcInvoice and INVCITEM=@invcItem and INVCREFE = @invcrefe ",  sqlclCnn);
                daDeleteInvoiceDCmd.Parameters.Add(new SqlParameter("@invcInvoice", SqlDbType.Char));
                daDeleteInvoiceDCmd.Parameters["@invcInvoice"].SourceVersion = DataRowVersion.Original;
                daDeleteInvoiceDCmd.Parameters["@invcInvoice"].SourceColumn = "INVCINVOICE";
                daDeleteInvoiceDCmd.Parameters.Add(new SqlParameter("@invcItem", SqlDbType.Char));
                daDeleteInvoiceDCmd.Parameters["@invcItem"].SourceVersion = DataRowVersion.Original;
                daDeleteInvoiceDCmd.Parameters["@invcItem"].SourceColumn = "INVCITEM";
                daDeleteInvoiceDCmd.Parameters.Add(new SqlParameter("@invcrefe", SqlDbType.Char));
                daDeleteInvoiceDCmd.Parameters["@invcrefe"].SourceVersion = DataRowVersion.Original;
                daDeleteInvoiceDCmd.Parameters["@invcrefe"].SourceColumn = "INVCREFE";
                // @invcQty does not appear in the delete text; it is bound so the handler can read
                // the deleted line's original quantity once the row has been executed.
                daDeleteInvoiceDCmd.Parameters.Add(new SqlParameter("@invcQty", SqlDbType.Decimal));
                daDeleteInvoiceDCmd.Parameters["@invcQty"].SourceVersion = DataRowVersion.Original;
                daDeleteInvoiceDCmd.Parameters["@invcQty"].SourceColumn = "INVCQTY";

                // The handler is attached only for this Update and removed afterwards, even when it
                // fails, so later updates through the same adapter do not move stock again.
                da.RowUpdated += new SqlRowUpdatedEventHandler(HandleRowUpdated);
                // The adapter picks the command for each row by RowState: Added uses
                // InsertCommand, Modified uses UpdateCommand and Deleted uses DeleteCommand.
                da.DeleteCommand = daDeleteInvoiceDCmd;
                da.UpdateCommand = daUpdateInvoiceDCmd;
                da.InsertCommand = daInsertInvoiceDCmd;
                // With the adapter's default settings, Update stops at the first row that fails,
                // so rows before it stay saved and their stock changes stay made.
                da.Update(tbl);
            }
            catch (SqlException ex)
            {
                // Only SqlException is wrapped, and only its message text is kept; other exception
                // types pass through as they are.
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                // Removing with a new delegate works because delegates to the same method on the
                // same instance compare equal.
                da.RowUpdated -= new SqlRowUpdatedEventHandler(HandleRowUpdated);
                sqlclCnn.Close();
            }
        }

        /// <summary>
        /// Runs after each row's command; Status Continue means that row succeeded, and the command
        /// parameters still hold that row's values.
        /// </summary>
        private void HandleRowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            
             if(e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
             {
                 // Example: an inserted line for item "A1" with INVCQTY 3 calls clsItemAdd("A1",
                 // -3), which lowers that item's ITEMQUANTITY by 3.
                 m_rtnRefe = Convert.ToInt32(da.InsertCommand.Parameters["@rtnRefe"].Value);
                 // clsItemAdd performs the stock update inside its constructor on its own
                 // connection, so the instance is not needed afterwards.
                 clsItemAdd clItemAdd = new clsItemAdd(da.InsertCommand.Parameters["@invcItem"].Value.ToString(), Convert.ToDouble(da.InsertCommand.Parameters["@invcQty"].Value) * -1);
             }

               // Delete parameters hold Original values, so the quantity returned to stock is the
               // one last loaded or saved, not an unsaved edit made before the delete.
               if(e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Delete)
             {
                  // A deleted line gives its quantity back to stock.
                  clsItemAdd clItemAdd = new clsItemAdd(da.DeleteCommand.Parameters["@invcItem"].Value.ToString(), Convert.ToDouble(da.DeleteCommand.Parameters["@invcQty"].Value));

             }

              if(e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Update)
             {
             }

        }
		}      
}
