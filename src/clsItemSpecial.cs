/*
 * Looks up special price, quantity and condition records for one item, optionally keeping only
 * those whose start-to-end range covers a given day. The constructor chosen sets mpassedDate,
 * which decides whether getItemSpecial adds the date test. getItemSpecial runs the same query
 * twice: once into a DataTable, exposed by rtTbl, that holds every matching row, and once through
 * a reader that copies only the first row into the properties and sets itemFound. The query joins
 * ItemSpecial to items on the item number, so a special whose item is missing from items is not
 * returned.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace solutions
{
    /// <summary>
    /// SpecialItems handles special ItemsCost.
    /// This class allows to get the Cost of a specific Items given a period.
    /// </summary>
    /// 
    //Creation Date: 03/12/2013
    //**************************************************************************
    //Class Name:clsItemSpecial 
    //Currently using it but I used it to have two dates from and to.
    //Hetre the chnge is to use a single date.
    //************************************************************************
    class clsItemSpecial : SolutionsDB
    {
        //*************** SpecialItems Table ************
        private string mItem;
        private DateTime mStartDate;
        private DateTime mEndDate;
        private DateTime mDate;
        private double mQuantity;
        private double mPrice;
        private double mCondition;
        private string mUser;
        private string mManager;
        private string mStatus;
        private string mUniventa;
        private bool mpassedDate;
        private DataTable m_rtTbl;
        private bool m_ItemFound;

        public clsItemSpecial(string Item, DateTime StartDate)
        {
            mItem = Item;
            // .Date drops the time part, so a value at 15:45 becomes midnight of that day, and the
            // query compares that midnight against the stored start and end dates. The second
            // .Date changes nothing.
            mStartDate = StartDate.Date.Date;
            mEndDate = Convert.ToDateTime("1/1/1753 12:00:00 AM");
            // With a date passed, only specials whose stored start date is on or before mStartDate
            // and whose stored end date is on or after it are returned. Both ends of the range are
            // inclusive.
            mpassedDate = true;
        }

        public clsItemSpecial(string Item, DateTime StartDate, DateTime DateTo)
        {
            mItem = Item;
            mStartDate = StartDate.Date.Date;
            mEndDate = DateTo.Date.Date;
            mpassedDate = true;           
        }

        public clsItemSpecial(string Item)
        {
            mItem = Item;
            mStartDate = Convert.ToDateTime("1/1/1753 12:00:00 AM");
            mEndDate = Convert.ToDateTime("1/1/1753 12:00:00 AM");
            // With mpassedDate false, getItemSpecial returns every special for the item, whatever
            // its dates.
            mpassedDate = false;
        }


        //********* Properties ****************************88
        public string clsItem
        {
            get { return mItem; }
            set { mItem = value; }
        }

        public DateTime clsStartDate
        {
            get { return mStartDate; }
            set { mStartDate = value; }
        }

        public DateTime clsEndDate
        {
            get { return mEndDate; }
            set { mEndDate = value; }
        }

        public DateTime clsDate
        {
            get { return mDate; }
            set { mDate = value; }
        }

        public Double clsQuantity
        {
            get { return mQuantity; } 
            set { mQuantity = value; }
        }

        public Double clsPrice
        {
            get { return mPrice; } 
            set { mPrice = value; }
        }

        public Double clsCondition
        {
            get { return mCondition; }
            set { mCondition = value; }
        }

        public string clsUser
        {
            get { return mUser; } 
            set { mUser = value; }
        }

        public string clsManager
        {
            get { return mManager; } 
            set { mManager = value; }
        }

        public string clsStatus
        {
            get { return mStatus; } 
            set { mStatus = value; }
        }

        public string clsUniventa
        {
            get { return mUniventa; } 
            set { mUniventa = value; }
        }

        public DataTable rtTbl
        {
            get { return m_rtTbl; }
        }

        public bool itemFound
        {
            get { return m_ItemFound; }
        }




        /// <summary>
        /// Get the special prices ,Quantity and Condition (package) For an specific period.
        /// </summary>
        public void getItemSpecial()
        {
            // This is reset first, so a call that finds nothing reports false even when an earlier
            // call on the same object found a row. The other fields are not reset and keep their
            // earlier values.
            m_ItemFound = false;
            DataSet ds = new DataSet();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn = GetSolutionsCnn();              
                string tmpStr = "";
                cn.Open();
                try
                {

                    SqlCommand myCommand = cn.CreateCommand();

               
                    if (mpassedDate)
                    {
                        tmpStr = "Select a.ITESITEM as [Item],a.ITESSTARTDATE as [Start Date],a.ITESENDDATE as [End Date],a.ITESDATE as [Date],a.ITESQTY as [Quantity] ,a.ITESPRICE as [Price],  " +
                            " a.ITESCONDITION as[Condition],a.ITEMUSER as [User],a.ITESMANAGER as [Supervisor],a.ITESSTATUS as [Status], b.ITEMNUMBER, b.ITEMUNIVENTA as [Sell Unit], a.ITESREFE as [ID] from ItemSpecial a, items b " +
                            " where (a.ITESITEM= @Item) and (a.ITESITEM = b.ITEMNUMBER) and " + "@StartDate >= a.ITESSTARTDATE  And " + "@StartDate <= a.ITESENDDATE ";
                    } else
                    {
                        tmpStr = "Select a.ITESITEM as [Item],a.ITESSTARTDATE as [Start Date],a.ITESENDDATE as [End Date],a.ITESDATE as [Date],a.ITESQTY as [Quantity] ,a.ITESPRICE as [Price],  " +
                           " a.ITESCONDITION as[Condition],a.ITEMUSER as [User],a.ITESMANAGER as [Supervisor],a.ITESSTATUS as [Status], b.ITEMNUMBER, b.ITEMUNIVENTA as [Sell Unit], a.ITESREFE as [ID] from ItemSpecial a, items b " +
                           " where (a.ITESITEM= @Item) and (a.ITESITEM = b.ITEMNUMBER)";
                    }
                    SqlDataAdapter dataadapter = new SqlDataAdapter(tmpStr,cn);             
                    // A null item is sent as an empty string, so the query still runs and only
                    // matches items whose number is empty.
                    dataadapter.SelectCommand.Parameters.AddWithValue("@Item", mItem ?? "");
                    dataadapter.SelectCommand.Parameters.AddWithValue("@StartDate", mStartDate);
                    dataadapter.Fill(ds);
                    // Fill called without a table name names its first table "Table", which is why
                    // that key is used here.
                    m_rtTbl = ds.Tables["Table"];
                    myCommand.CommandText = tmpStr;
                    myCommand.Parameters.AddWithValue("@Item", mItem ?? "");
                    myCommand.Parameters.AddWithValue("@StartDate", mStartDate);
                    // This second run of the same SQL, on the already open connection, reads only
                    // the first row. With several matching specials and no ORDER BY, the database
                    // decides which one lands in the properties.
                    SqlDataReader myReader = myCommand.ExecuteReader();
                    if (myReader.Read())
                    {
                        // The columns are read by their SELECT aliases, so renaming an alias in
                        // either query string requires the same change here.
                        mItem = myReader["Item"].ToString();                   
                        mStartDate = Convert.ToDateTime(myReader["Start Date"]); //their only returning one date!!!
                        mEndDate = Convert.ToDateTime(myReader["End Date"]); //their only returning one date!!!
                        mDate = Convert.ToDateTime(myReader["Date"]);
                        mQuantity = Convert.ToDouble(myReader["Quantity"]);
                        mPrice = Convert.ToDouble(myReader["Price"]);
                        mCondition = Convert.ToDouble(myReader["Condition"]);
                        mUser = myReader["User"].ToString();
                        mManager = myReader["Supervisor"].ToString();
                        mStatus = myReader["Status"].ToString();
                        mUniventa = myReader["Sell Unit"].ToString();
                        m_ItemFound = true;
                    }
                    myReader.Close();
                    cn.Close();
                }
                finally { cn.Close(); }
  
            }
            catch (SqlException ex)
            {
                // Callers see an ApplicationException rather than a SqlException, and only the
                // message text is carried over.
                throw new ApplicationException(ex.Message);
            }
        }
    }
}
