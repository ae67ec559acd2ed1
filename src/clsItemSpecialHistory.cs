/*
 * Reads and writes one item's SpecialHistory rows through a DataTable. getSpecialHistoryTable
 * fills the table using SQL aliases such as "Start Date" and "Creation Date". updateSpecialHistory
 * maps those same column names back onto the table's columns. A table returned by the first
 * method, edited and then passed to the second, is saved by inserting added rows, updating
 * modified ones and deleting removed ones. The table has no key column here, so changed and
 * deleted rows are found by matching every stored column value.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace solutions
{
    /// <summary>
    /// Data Access Layer for SpecialHistory.
    /// This class allows to get and save the special prices history on the database
    /// 
    //Creation Date: 03/12/2013
    //Modification Date: 07/2014.14 - Minor changes.
    //**************************************************************************
    //Class Name: clsItemSpecialHistory 
    //************************************************************************
    /// </summary>
    class clsItemSpecialHistory : SolutionsDB
    {
        //*************** SpecialItemsHistory Table ************
        private string m_item;
        private DataTable m_tbl;
        private bool m_rtn;

        public clsItemSpecialHistory()
        {
        }

        /// <summary>
        /// The item set here is the only filter getSpecialHistoryTable applies. With the
        /// parameterless constructor m_item stays null, and the query runs with an empty string
        /// instead.
        /// </summary>
        public clsItemSpecialHistory(string pItem)
        {
            m_item = pItem;
        }

       // ************ Methods ///

        /// <summary>
        /// Returns a table  with all the recoreds for a specific item
        /// </summary>
        /// <returns> Datatable</returns>
        /// 
        public DataTable getSpecialHistoryTable()
        {
            SqlConnection tmpConn = new SqlConnection();
            tmpConn = GetSolutionsCnn();

            DataSet ds = new DataSet();

            //We want all the records for a specific item

            string cmdText = "Select SPECITEM as [Item], SPECFROMDATE as [Start Date], SPECENDDATE as [End Date], SPECDATE as [Creation Date], SPECPRICE as [Price], SPECQNTY as [Quantity],  SPECCONDITION as [Condition]  from SpecialHistory Where  SPECITEM = @Item ";
            // The connection is not opened here, because Fill opens a closed connection itself and
            // closes it again when done.
            SqlDataAdapter adap = new SqlDataAdapter(cmdText, tmpConn);
            adap.SelectCommand.Parameters.AddWithValue("@Item", m_item ?? "");
            adap.Fill(ds, "table");           
            // The result is also kept in m_tbl, so the object holds a reference to the same table
            // the caller receives.
            m_tbl = ds.Tables["table"];
            tmpConn.Close();
            return m_tbl;
        }


        /// <summary>
        /// Update the record for  a specific  item SpecialHistory Table
        /// </summary>
        /// <param name="pTbl"> DataTable  which contains all the records</param>
        public void updateSpecialHistory(DataTable  pTbl)
        {
            SqlParameterCollection paramInsert;
            SqlParameter parameter;

            SqlConnection cn = new SqlConnection();
            cn = GetSolutionsCnn();

            // A new adapter is built on each call, so no command from an earlier call is reused.
            // During Update it opens and closes the connection itself.
            SqlDataAdapter myAd = new SqlDataAdapter();
            DataTable tblr = pTbl;
          
           // ********* INSERT COMMMAND
            string strSQLInsert = "INSERT INTO SpecialHistory (SPECITEM,SPECFROMDATE,SPECENDDATE,SPECDATE,SPECPRICE,SPECQNTY,SPECCONDITION) VALUES(@ItemCode,@StartDate,@EndDate,@DateCreation,@Price,@Quantity,@Condition)";
            myAd.InsertCommand = new SqlCommand(strSQLInsert, cn);
            paramInsert = myAd.InsertCommand.Parameters;
            // A size of 0 lets the provider take the parameter size from each value.
            paramInsert.Add("@ItemCode", SqlDbType.Char, 0, "Item");
            paramInsert.Add("@StartDate", SqlDbType.DateTime, 0, "Start Date");
            paramInsert.Add("@EndDate", SqlDbType.DateTime, 0, "End Date");
            paramInsert.Add("@DateCreation", SqlDbType.DateTime, 0, "Creation Date");
            paramInsert.Add("@Price", SqlDbType.Decimal, 0, "Price");
            paramInsert.Add("@Quantity", SqlDbType.Decimal, 0, "Quantity");
            paramInsert.Add("@Condition", SqlDbType.Decimal, 0, "Condition");

            // create update string

            string strSQLUpdate = "UPDATE SpecialHistory SET  SPECITEM = @ItemCode, SPECFROMDATE = @StartDate,SPECENDDATE=@EndDate,SPECDATE=@DateCreation,SPECPRICE=@Price, SPECQNTY = @Quantity, SPECCONDITION = @Condition WHERE SPECITEM = @ItemCode_old AND SPECFROMDATE = @StartDate_old AND SPECENDDATE = @EndDate_old AND SPECDATE = @DateCreation_old AND SPECPRICE = @Price_old AND SPECQNTY = @Quantity_old AND SPECCONDITION = @Condition_old";
            myAd.UpdateCommand = new SqlCommand(strSQLUpdate, cn);
            paramInsert = myAd.UpdateCommand.Parameters;
            paramInsert.Add("@ItemCode", SqlDbType.Char, 0, "Item");
            paramInsert.Add("@StartDate", SqlDbType.DateTime, 0, "Start Date");
            paramInsert.Add("@EndDate", SqlDbType.DateTime, 0, "End Date");
            paramInsert.Add("@DateCreation", SqlDbType.DateTime, 0, "Creation Date");
            paramInsert.Add("@Price", SqlDbType.Decimal, 0, "Price");
            paramInsert.Add("@Quantity", SqlDbType.Decimal, 0, "Quantity");
            paramInsert.Add("@Condition", SqlDbType.Decimal, 0, "Condition");
            // Bound to the Original version so that a row whose values were edited still finds its
            // stored row: the table has no key, so the row is matched by all its columns.
            parameter = paramInsert.Add("@ItemCode_old", SqlDbType.Char, 0, "Item");
            parameter.SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@StartDate_old", SqlDbType.DateTime, 0, "Start Date").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@EndDate_old", SqlDbType.DateTime, 0, "End Date").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@DateCreation_old", SqlDbType.DateTime, 0, "Creation Date").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@Price_old", SqlDbType.Decimal, 0, "Price").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@Quantity_old", SqlDbType.Decimal, 0, "Quantity").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@Condition_old", SqlDbType.Decimal, 0, "Condition").SourceVersion = DataRowVersion.Original;

            //Delete query
            string strSQLDelete = "DELETE   from SpecialHistory  WHERE SPECITEM = @ItemCode AND SPECFROMDATE = @StartDate_old AND SPECENDDATE = @EndDate_old AND SPECDATE = @DateCreation_old AND SPECPRICE = @Price_old AND SPECQNTY = @Quantity_old AND SPECCONDITION = @Condition_old";
            myAd.DeleteCommand = new SqlCommand(strSQLDelete, cn);
            paramInsert = myAd.DeleteCommand.Parameters;
            paramInsert.Add("@ItemCode", SqlDbType.Char, 0, "Item");
            parameter = paramInsert.Add("@ItemCode_old", SqlDbType.Char, 0, "Item");

            parameter.SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@StartDate_old", SqlDbType.DateTime, 0, "Start Date").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@EndDate_old", SqlDbType.DateTime, 0, "End Date").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@DateCreation_old", SqlDbType.DateTime, 0, "Creation Date").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@Price_old", SqlDbType.Decimal, 0, "Price").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@Quantity_old", SqlDbType.Decimal, 0, "Quantity").SourceVersion = DataRowVersion.Original;
            paramInsert.Add("@Condition_old", SqlDbType.Decimal, 0, "Condition").SourceVersion = DataRowVersion.Original;
           
            // When an update or delete matches no row, for example because the stored values
            // changed after the table was read, SqlDataAdapter raises DBConcurrencyException and
            // stops at that row. Rows handled before it are already saved.
            myAd.Update(tblr);

        }


    }
}
