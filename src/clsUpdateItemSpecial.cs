using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace solutions
{
    /// <summary>
    /// Class:  clsUpdateSpecial   
    /// Data Access Layer for ItemSpecial.
    /// This class allows to save the special prices on the database
    /// 
    //Creation Date: 03/12/2013
    //My initial  approach was to have two dates when  was created but I changed my mind and we only need one date [ITESSTARTDATE and ITESENDDATE] serves no purpose, I kjeep them for a possible 
    //changes in the future.
    //**************************************************************************
    //Class Name: clsUpdateItemSpecial
    //************************************************************************
    /// </summary>
    /// 

    class clsUpdateItemSpecial: SolutionsDB
    {
        private DataTable tbl;
        SqlDataAdapter da;
        DataSet ds;
        private string mReturnItem;
        /// <summary>
        /// tblr must use the column aliases produced by clsItemSpecial ([Item], [Start Date], and
        /// so on), because the parameters are bound to those names.
        /// </summary>
        public clsUpdateItemSpecial(DataTable tblr)
        {
            tbl = tblr;
        }

        public string clsReturnItem
        {
            get { return mReturnItem; }
        }

        /// <summary>
        /// Writes the table's added, changed and deleted rows to ItemSpecial. The select text is
        /// never run here; only the three commands below are used.
        /// </summary>
        public void getUpdateSpecial()
        {
            SqlConnection cn = new SqlConnection();
            cn = GetSolutionsCnn();
            cn.Open();

            // this adapter has the job to fill the changes.

            da = new SqlDataAdapter("Select * from ItemSpecial", cn);

            //********************************************
            // Insert Comand
            //********************************************

            //Insert Comand
            string strSQLInsert = "Insert into ItemSpecial  (ITESITEM, ITESSTARTDATE,ITESENDDATE,ITESDATE,ITESQTY,ITESPRICE,ITESCONDITION,ITEMUSER,ITESMANAGER,ITESSTATUS) Values  (@pItem, @pStartDate,@pEndDate,@pDate,@pQuantity,@pPrice, @pCondiction, @pUser, @pManager, @pStatus) SET @pIDReturn = SCOPE_IDENTITY()";
            da.InsertCommand = new SqlCommand(strSQLInsert, cn);

            //////////////////////
            SqlParameterCollection param = da.InsertCommand.Parameters;

            //////////////////////
            param.Add("@pItem", SqlDbType.Char, 0, "Item");
            param.Add("@pStartDate", SqlDbType.DateTime, 0, "Start Date");

            param.Add("@pEndDate", SqlDbType.DateTime, 0, "End Date");
            param.Add("@pDate", SqlDbType.DateTime, 0, "Date");

            param.Add("@pQuantity", SqlDbType.Decimal, 0, "Quantity");
            param.Add("@pPrice", SqlDbType.Decimal, 0, "Price");
            param.Add("@pCondiction", SqlDbType.Decimal, 0, "Condition");

            param.Add("@pUser", SqlDbType.Char, 0, "User");
            param.Add("@pManager", SqlDbType.Char, 0, "Supervisor");
            param.Add("@pStatus", SqlDbType.Char, 0, "Status");


            // The new id is copied into the row's ID column, which update and delete use as the key,
            // and is also exposed through clsReturnItem.
            SqlParameter pIDParameter = da.InsertCommand.Parameters.Add("@pIDReturn", SqlDbType.Int, 0, "ID");
            pIDParameter.Direction = ParameterDirection.Output;

            //pIDReturn means the record just entered.


            //********************************************
            //UPDATE Comand
            //********************************************

            string strUpdate = "UPDATE [ItemSpecial] SET  ITESSTARTDATE=@pStartDate,ITESENDDATE=@pEndDate, ITESDATE=@pDate,ITESPRICE=@pPrice, ITESCONDITION=@pCondiction,ITESQTY=@pQuantity, ITEMUSER=@pUser, ITESMANAGER=@pManager,ITESSTATUS=@pStatus WHERE ITESREFE = @pID";
            da.UpdateCommand = new SqlCommand(strUpdate, cn);
            /////////
            param = da.UpdateCommand.Parameters;
            param.Add("@pItem", SqlDbType.Char, 0, "Item");
            param.Add("@pStartDate", SqlDbType.DateTime, 0, "Start Date");

            param.Add("@pEndDate", SqlDbType.DateTime, 0, "End Date");
            param.Add("@pDate", SqlDbType.DateTime, 0, "Date");

            param.Add("@pQuantity", SqlDbType.Decimal, 0, "Quantity");
            param.Add("@pPrice", SqlDbType.Decimal, 0, "Price");
            param.Add("@pCondiction", SqlDbType.Decimal, 0, "Condition");

            param.Add("@pUser", SqlDbType.Char, 0, "User");
            param.Add("@pManager", SqlDbType.Char, 0, "Supervisor");
            param.Add("@pStatus", SqlDbType.Char, 0, "Status");
            param.Add("@pID", SqlDbType.Int, 0, "ID").SourceVersion = DataRowVersion.Original;



            //********************************************
            //Delete Comand
            //********************************************

            string strSQLDelete = "Delete from ItemSpecial  WHERE ITESREFE = @pID_Old";
            da.DeleteCommand = new SqlCommand(strSQLDelete, cn);
            param = da.DeleteCommand.Parameters;
            SqlParameter parameter = param.Add("@pID_Old", SqlDbType.Int, 0, "ID");
            parameter.SourceVersion = DataRowVersion.Original;


            // The handler is removed only after a successful Update. If Update throws, it stays
            // attached to this adapter.
            da.RowUpdated += new SqlRowUpdatedEventHandler(HandleRowUpdated);
            try
            {
                da.Update(tbl);
                da.RowUpdated -= new SqlRowUpdatedEventHandler(HandleRowUpdated);
            }
            catch (SqlException ex)
            {
                throw new ApplicationException("LLamar a Jorge or send a email to jorge@helpdesk.example " + ex.Message);

            }
            finally { cn.Close(); }
        }


        /// <summary>
        /// Runs after each row's command. After inserts clsReturnItem holds the new id, and after
        /// updates it holds the item code. With several rows it keeps the last one.
        /// </summary>
        private void HandleRowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            //Insert Command
            if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
            {
                mReturnItem = da.InsertCommand.Parameters["@pIDReturn"].Value.ToString();
            }
            //Update Command
            if (e.StatementType == StatementType.Update)
            {
                mReturnItem = da.UpdateCommand.Parameters["@pItem"].Value.ToString();

            }
        }
    }
}
