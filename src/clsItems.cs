/*
 * Reads and saves rows of the Items table and keeps the adapter and table it last filled.
 * geItenDataAll loads every item into mTbl through mDa, and both are exposed by getDa and getTbl.
 * A form can edit that table and pass the pair to updateItem, which attaches insert, update and
 * delete commands to the adapter and writes the changes back. geItenData looks up one item,
 * refilling mDa and mTbl with the matching rows, and copies the first match, joined with its
 * catalog's tax rate, into the properties. UpdateQuantity adds a signed amount to one item's
 * stored stock.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;


namespace solutions
{
    /// <summary>
    /// Data Access Layer for Items.
    /// This class allows to manipulate Items on the database
    /// </summary>
    /// 
    //*************************************************************************
    //Class Name:clsItems 
    //************************************************************************
    //Creation Date: 9/2013.11
    //Last Changed Date:07/2014.22
    //**************************************************************************

    public class clsItems : SolutionsDB
    {
        //*************** Property to handle Table Items ************
        private string mItem;
        public clsItems(string pItem)
        {
            mItem = pItem;
        }

        public clsItems()
        {

        }

        // ********************* here are all the properties for Items Table
        private string m_ITEMNUMBER;

        public string clsITEMNUMBER
        {
            get { return m_ITEMNUMBER; }
            set { m_ITEMNUMBER = value; }
        }

        private string m_ITEMDESCRI;

        public string clsITEMDESCRI
        {
            get { return m_ITEMDESCRI; }
            set { m_ITEMDESCRI = value; }
        }

        private DateTime m_ITEMDATE;

        public DateTime clsITEMDATE
        {
            get { return m_ITEMDATE; }
            set { m_ITEMDATE = value; }
        }

        private string m_ITEMUSER;

        public string clsITEMUSER
        {
            get { return m_ITEMUSER; }
            set { m_ITEMUSER = value; }
        }

        private string m_ITEMUNICOMPRA;

        public string clsITEMUNICOMPRA
        {
            get { return m_ITEMUNICOMPRA; }
            set { m_ITEMUNICOMPRA = value; }
        }

        private string m_ITEMUNIVENTA;

        public string clsITEMUNIVENTA
        {
            get { return m_ITEMUNIVENTA; }
            set { m_ITEMUNIVENTA = value; }
        }

        private decimal m_ITEMQUANTITY;

        public decimal clsITEMQUANTITY
        {
            get { return m_ITEMQUANTITY; }
            set { m_ITEMQUANTITY = value; }
        }

        private decimal m_ITEMQTYSELL;

        public decimal clsITEMQTYSELL
        {
            get { return m_ITEMQTYSELL; }
            set { m_ITEMQTYSELL = value; }
        }

        private decimal m_ITEMPRICE;

        public decimal clsITEMPRICE
        {
            get { return m_ITEMPRICE; }
            set { m_ITEMPRICE = value; }
        }

        private string m_ITEMCATALOG;

        public string clsITEMCATALOG
        {
            get { return m_ITEMCATALOG; }
            set { m_ITEMCATALOG = value; }
        }

        private string m_ITEMUBICA;

        public string clsITEMUBICA
        {
            get { return m_ITEMUBICA; }
            set { m_ITEMUBICA = value; }
        }

        private string m_ITEMECG;

        public string clsITEMECG
        {
            get { return m_ITEMECG; }
            set { m_ITEMECG = value; }
        }

        //*********** Here are all the properties for catalogdepartment Table
        private decimal m_CATATAX;

        public decimal clsCATATAX
        {
            get { return m_CATATAX; }
            set { m_CATATAX = value; }
        }

        //*********************************
        // *** data Adapter properties ***

        private SqlDataAdapter mDa;
        private DataTable mTbl;

        /// <summary>
        /// These hold whatever the most recent geItenDataAll or geItenData call filled. Before
        /// either call, both are null.
        /// </summary>
        public SqlDataAdapter getDa
        {
            get { return mDa; }

        }

        public DataTable getTbl
        {
            get { return mTbl; }

        }

        /// <summary>
        /// get the datable that contains all the elements of Table:Items
        /// </summary>
        /// <returns> Items Table</returns>
        public DataTable geItenDataAll()
        {
            try
            {
                SqlConnection cn = new SqlConnection();
                cn = GetSolutionsCnn();
                cn.Open();
                try
                {

                    //create the SQL to select the data
                    string strSql ="SELECT a.ITEMNUMBER,a.ITEMDESCRI,a.ITEMDATE,a.ITEMUSER,a.ITEMUNICOMPRA,  a.ITEMUNIVENTA,a.ITEMQUANTITY,a.ITEMQTYSELL,a.ITEMPRICE,a.ITEMCATALOG,a.ITEMUBICA ,a.ITEMECG  " +
                        " FROM Items a ";


                    //Create the dataAdapter firts
                    mDa = new SqlDataAdapter(strSql, cn);
                    DataSet tmpData = new DataSet();
                     mDa.Fill(tmpData);
                     // Fill called without a table name names the result "Table".
                     mTbl = tmpData.Tables["Table"];
                     cn.Close();
                }
                finally { cn.Close(); }
            }
            catch (SqlException ex)
            {
                throw new ApplicationException(ex.Message);
            }
            return  mTbl;
        }

        /// <summary>
        /// Find the item for the parameter in the table of items
        /// </summary>
        /// <param name="pItem">string</param>
        /// <returns>true if the item is found otherwise false</returns>
        public bool geItenData(string pItem)
        {
            // rtn becomes true only when the joined query below returns a row.
            bool rtn = false;
            
            DataSet tmpds = new DataSet();
            try
            {
                SqlConnection cn = new SqlConnection();
                cn = GetSolutionsCnn();
                SqlParameter param = new SqlParameter();
                param.ParameterName = "@Item";
                param.Value = pItem.Trim();
                string mFindItem =  pItem.Trim();
                       

                cn.Open();
                try
                {

                    //create the SQL to select the data
                    string strSql = "SELECT a.ITEMNUMBER,a.ITEMDESCRI,a.ITEMDATE,a.ITEMUSER,a.ITEMUNICOMPRA,  a.ITEMUNIVENTA,a.ITEMQUANTITY,a.ITEMQTYSELL,a.ITEMPRICE,a.ITEMCATALOG,a.ITEMUBICA ,a.ITEMECG  " +
                        " FROM Items a WHERE ITEMNUMBER = @Item";
               
                    mDa = new SqlDataAdapter(strSql, cn);//
                    mDa.SelectCommand.Parameters.Add(param);

                    // After this, mDa and mTbl describe only the matching rows and replace any
                    // table geItenDataAll loaded. A later updateItem(getDa, getTbl) therefore
                    // works on this smaller set.
                    mDa.Fill(tmpds); ;
                    mTbl = tmpds.Tables["Table"];

                   // The inner join to CatalogDepartment means that an item whose ITEMCATALOG has
                   // no matching CATAREFE still appears in mTbl. Yet it makes this method return
                   // false and leaves the properties unchanged.
                   strSql = "SELECT a.ITEMNUMBER,a.ITEMDESCRI,a.ITEMDATE,a.ITEMUSER,a.ITEMUNICOMPRA,  a.ITEMUNIVENTA,a.ITEMQUANTITY,a.ITEMQTYSELL,a.ITEMPRICE,a.ITEMCATALOG,a.ITEMUBICA ,a.ITEMECG,b.CATATAX  " +
                        " FROM Items a, CatalogDepartment b WHERE a.ITEMNUMBER = @Item and a.ITEMCATALOG = b.CATAREFE";
                    SqlCommand myCommand = new SqlCommand(strSql, cn);
                    myCommand.Parameters.AddWithValue("@Item", mFindItem);
                    SqlDataReader myReader = myCommand.ExecuteReader();
                    if (myReader.Read())
                    {
                        rtn = true;
                        m_ITEMDESCRI = myReader["ITEMDESCRI"].ToString();
                    
                        // Each numeric column is checked for DBNull first. A NULL leaves that
                        // field holding its previous value, which is 0 on a new object.
                        if (myReader["ITEMPRICE"] != DBNull.Value)
                            m_ITEMPRICE = Convert.ToDecimal(myReader["ITEMPRICE"]);

                        if (myReader["CATATAX"] != DBNull.Value)
                            m_CATATAX = Convert.ToDecimal( myReader["CATATAX"]);

                        if (myReader["ITEMQTYSELL"] != DBNull.Value)
                            m_ITEMQTYSELL = Convert.ToDecimal(myReader["ITEMQTYSELL"]);

                        if(myReader["ITEMQUANTITY"]!= DBNull.Value)
                        m_ITEMQUANTITY = Convert.ToDecimal(myReader["ITEMQUANTITY"]);
                        // ToString on a DBNull gives an empty string, so these text fields become
                        // "" for NULL columns.
                        m_ITEMUBICA = myReader["ITEMUBICA"].ToString();
                        m_ITEMECG = myReader["ITEMECG"].ToString();
                    
                    }
                    myReader.Close();                
                    cn.Close();
                }
                finally { cn.Close(); }

             }
            catch (SqlException ex)
            {
                throw new ApplicationException(ex.Message);
            }
            return rtn;
        }

        /// <summary>
        /// The change is added in the database rather than written as a total: with 10 stored and
        /// -3 passed, the row ends at 7. No row is touched when the item number does not exist, and
        /// no error is raised. SqlExceptions are not wrapped here.
        /// </summary>
        public void UpdateQuantity( string pItemToUpdate, decimal pQuantitytoUpdate)
        {
            SqlConnection cn = new SqlConnection();
            cn = GetSolutionsCnn();
            cn.Open();
            try
            {

                // In SQL, NULL plus any value stays NULL, so an item whose ITEMQUANTITY is NULL
                // keeps NULL after this update.
                string strSql = "Update Items SET ITEMQUANTITY  = (ITEMQUANTITY + @Quantity)  Where ITEMNUMBER = @Item";
                SqlCommand cmd = new SqlCommand(strSql, cn);
                cmd.Parameters.AddWithValue("@Quantity", pQuantitytoUpdate);
                cmd.Parameters.AddWithValue("@Item", pItemToUpdate ?? "");

                cmd.ExecuteNonQuery();
                cn.Close();           
            }
            finally { cn.Close(); }
        }

     /// <summary>
     /// Update the items table
     /// </summary>
     /// <param name="pDa"></param>
     /// <param name="pTbl"></param>
        public void updateItem(SqlDataAdapter pDa, DataTable pTbl)
        {
            SqlParameter pIDParameter = new SqlParameter();
            pIDParameter.ParameterName = "@Item";
                      

            //Create a database connection
            SqlConnection cn = new SqlConnection();
            cn = GetSolutionsCnn();
            SqlDataAdapter myAd = pDa;
            DataTable tblr = pTbl;

            // ********* INSERT COMMMAND *************************************8
            string strSQLInsert = "INSERT INTO Items (ITEMNUMBER,ITEMDESCRI,ITEMDATE,ITEMUSER,ITEMQUANTITY,ITEMPRICE,ITEMCATALOG,ITEMUNICOMPRA,ITEMUNIVENTA,ITEMQTYSELL,ITEMUBICA,ITEMECG) VALUES(@Item,@Description,@Date,@User,@Quantity,@Price,@Catalog,@UnidadCompra,@UnidadVenta,@QtySell,@Ubica,@ECG)";
            myAd.InsertCommand = new SqlCommand(strSQLInsert, cn);
            SqlParameterCollection paramInsert = myAd.InsertCommand.Parameters;
            paramInsert.Add("@Item", SqlDbType.Char, 0, "ITEMNUMBER");
            paramInsert.Add("@Description", SqlDbType.Char, 0, "ITEMDESCRI");
            paramInsert.Add("@Date", SqlDbType.DateTime, 0, "ITEMDATE");
            paramInsert.Add("@User", SqlDbType.Char, 0, "ITEMUSER");
            paramInsert.Add("@Quantity", SqlDbType.Decimal, 0, "ITEMQUANTITY");
            paramInsert.Add("@Price", SqlDbType.Decimal, 0, "ITEMPRICE");
            paramInsert.Add("@Catalog", SqlDbType.Int, 0, "ITEMCATALOG");
            paramInsert.Add("@UnidadCompra", SqlDbType.Char, 0, "ITEMUNICOMPRA");
            paramInsert.Add("@UnidadVenta", SqlDbType.Char, 0, "ITEMUNIVENTA");
            paramInsert.Add("@QtySell", SqlDbType.Decimal, 0, "ITEMQTYSELL");
            paramInsert.Add("@Ubica", SqlDbType.Char, 0, "ITEMUBICA");
            paramInsert.Add("@ECG", SqlDbType.Char, 0, "ITEMECG");

            // create update string
            string strSQLUpdate = "UPDATE Items SET  ITEMNUMBER = @Item, ITEMDESCRI = @Description,ITEMDATE= @Date ,ITEMUSER= @User, ITEMQUANTITY = @Quantity,ITEMPRICE = @Price,ITEMCATALOG = @Catalog, ITEMUNICOMPRA= @UnidadCompra, ITEMUNIVENTA =@UnidadVenta, ITEMQTYSELL =@QtySell, ITEMUBICA = @Ubica,ITEMECG = @ECG  WHERE ITEMNUMBER = @Item_old";
            // The WHERE uses the row's original ITEMNUMBER, so an edit that changes the item
            // number still finds the stored row and renames it.
            myAd.UpdateCommand = new SqlCommand(strSQLUpdate, cn);
            paramInsert = myAd.UpdateCommand.Parameters;

             paramInsert.Add("@Item", SqlDbType.Char, 0, "ITEMNUMBER");
            paramInsert.Add("@Description", SqlDbType.Char, 0, "ITEMDESCRI");
            paramInsert.Add("@Date", SqlDbType.DateTime, 0, "ITEMDATE");
            paramInsert.Add("@User", SqlDbType.Char, 0, "ITEMUSER");
            paramInsert.Add("@Quantity", SqlDbType.Decimal, 0, "ITEMQUANTITY");
            paramInsert.Add("@Price", SqlDbType.Decimal, 0, "ITEMPRICE");
            paramInsert.Add("@Catalog", SqlDbType.Int, 0, "ITEMCATALOG");
            paramInsert.Add("@UnidadCompra", SqlDbType.Char, 0, "ITEMUNICOMPRA");
            paramInsert.Add("@UnidadVenta", SqlDbType.Char, 0, "ITEMUNIVENTA");
            paramInsert.Add("@QtySell", SqlDbType.Decimal, 0, "ITEMQTYSELL");
            paramInsert.Add("@Ubica", SqlDbType.Char, 0, "ITEMUBICA");
            paramInsert.Add("@ECG", SqlDbType.Char, 0, "ITEMECG");
            SqlParameter parameter = paramInsert.Add("@Item_old", SqlDbType.Char, 0, "ITEMNUMBER");
            parameter.SourceVersion = DataRowVersion.Original;

             
             //Delete query
            string strSQLDelete = "DELETE   from Items  WHERE ITEMNUMBER = @Item";
             myAd.DeleteCommand = new SqlCommand(strSQLDelete, cn);
             paramInsert = myAd.DeleteCommand.Parameters;
             paramInsert.Add("@Item", SqlDbType.Char, 0, "ITEMNUMBER");
             parameter = paramInsert.Add("@Item_old", SqlDbType.Char, 0, "ITEMNUMBER");
             parameter.SourceVersion = DataRowVersion.Original;
            
             // Update sends one statement for each added, modified or deleted row in pTbl and
             // accepts each change after it succeeds. The adapter opens and closes the connection
             // itself.
             pDa.Update(pTbl);
                          
        }


    }
}
