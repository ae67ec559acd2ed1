/*
 * Reads and saves the payments recorded against one invoice in InvoiceCpayments. getPayments fills
 * a table with every payment row for the invoice given to the constructor and exposes that table
 * with its adapter. It also copies the first row into the read-only properties. UpdatePayments
 * takes an adapter and an edited table, gives the adapter insert, update and delete commands bound
 * by column name, and submits all pending row changes over one connection. SQL errors are rethrown
 * as ApplicationException with the server message appended.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace solutions
{
	class clsInvoiceCpayments : SolutionsDB
	{
        private String m_INVPINVOICE;
        private DateTime m_INVPDATETIME;
        private Double m_INVPPAYMENT;
        private String m_INVPTRANSCODE;
        private String m_INVPUSER;
        private String m_INVPNARRATIVE;
        private String m_INVPTYPE;
        private String m_INVPCHECK;
        private String m_INVPBANK;
        private String m_INVPCARD;
        private String m_INVPCARDTYPE;

        /// <summary>
        /// Set by getPayments and null until it runs; a caller can pass them back to
        /// UpdatePayments.
        /// </summary>
        private SqlDataAdapter m_da;
        private DataTable m_tbl;

		public clsInvoiceCpayments(String invo)
		{
            m_INVPINVOICE = invo;
		}

        #region Property Procedures
        public DateTime INVPDATETIME
        {
            get {return m_INVPDATETIME;}
        }
        
        public Double INVPPAYMENT
        {
            get {return m_INVPPAYMENT;}
        }

        public String INVPTRANSCODE
        {
            get {return m_INVPTRANSCODE;}
        }

        public String INVPUSER
        {
            get {return m_INVPUSER;}
        }

        public String INVPNARRATIVE
        {
            get {return m_INVPNARRATIVE;}
        }

         public String INVPTYPE
        {
            get {return m_INVPTYPE;}
        }

         public String INVPCHECK
        {
            get {return m_INVPCHECK;}
        }

         public String INVPBANK
        {
            get {return m_INVPBANK;}
        }
 
         public String INVPCARD
        {
            get {return m_INVPCARD;}
        }

         public String INVPCARDTYPE
        {
            get {return m_INVPCARDTYPE;}
        }
       
        public SqlDataAdapter da
        {
            get { return m_da; }
        }

        public DataTable tbl
        {
            get { return m_tbl; }
        }
        #endregion

        public void getPayments()
        {
            
            SqlConnection sqlclCnn = new SqlConnection();
            sqlclCnn = GetSolutionsCnn();

            SqlParameter sqlclParameter = new SqlParameter();
            sqlclParameter.ParameterName = "@invoice";
            sqlclParameter.Value = m_INVPINVOICE;

             // select * keeps the table's own column names, which are the SourceColumn names the
             // commands in UpdatePayments bind to.
             string cmdString = "select * from InvoiceCpayments where INVPINVOICE = @invoice ";
            SqlCommand sqlclCmd = new SqlCommand(cmdString, sqlclCnn);
            sqlclCmd.Parameters.Add(sqlclParameter);

            m_da = new SqlDataAdapter(sqlclCmd);
            DataSet myDs = new DataSet();
            // Fill opens a closed connection itself and closes it again, so this load works before
            // the Open call below.
            m_da.Fill(myDs);


            m_tbl = myDs.Tables["Table"];

            sqlclCnn.Open( );

            try
            {
                SqlDataReader sqlclReader;
                sqlclReader = sqlclCmd.ExecuteReader();

                // Only the first payment is copied into the fields; with no payments, the fields
                // keep their earlier values.
                if (sqlclReader.Read())
                {
                    m_INVPINVOICE = sqlclReader["INVPINVOICE"].ToString();		
                    m_INVPDATETIME = Convert.ToDateTime(sqlclReader["INVPDATETIME"]);
                    m_INVPPAYMENT = Convert.ToDouble(sqlclReader["INVPPAYMENT"]);
                    m_INVPTRANSCODE = sqlclReader["INVPTRANSCODE"].ToString();
                    m_INVPUSER = sqlclReader["INVPUSER"].ToString();
                    m_INVPNARRATIVE = sqlclReader["INVPNARRATIVE"].ToString();
                    m_INVPTYPE = sqlclReader["INVPTYPE"].ToString();
                    m_INVPCHECK = sqlclReader["INVPCHECK"].ToString();
                    m_INVPBANK = sqlclReader["INVPBANK"].ToString();
                    m_INVPCARD = sqlclReader["INVPCARD"].ToString();
                    m_INVPCARDTYPE = sqlclReader["INVPCARDTYPE"].ToString();
                }

                sqlclReader.Close();
                sqlclCnn.Close();
            }
            finally { sqlclCnn.Close(); }
          }                                          
        
        /// <summary>
        /// Methods for update
        /// </summary>
        public Boolean UpdatePayments(SqlDataAdapter pDa, DataTable pTbl)
        {
            // Returns true only when the save finishes; any failure surfaces as an exception
            // rather than as false.
            SqlConnection sqlclCnn = new SqlConnection();
            sqlclCnn = GetSolutionsCnn();
            sqlclCnn.Open();
           
            SqlParameterCollection sqlParaSalesRep;
            SqlParameter sqlCmdSalesRepParm;

            string sqlString = "Insert into InvoiceCpayments(INVPINVOICE,INVPDATETIME,INVPPAYMENT,INVPTRANSCODE,INVPUSER,INVPNARRATIVE,INVPTYPE,INVPCHECK, INVPBANK,INVPCARD,INVPCARDTYPE) values(@INVPINVOICE,@INVPDATETIME,@INVPPAYMENT,@INVPTRANSCODE,@INVPUSER,@INVPNARRATIVE,  @INVPTYPE,@INVPCHECK,@INVPBANK,@INVPCARD,@INVPCARDTYPE)";

            // INVPREFE is not written by the insert. A size of 0 lets the provider take each size
            // from the value, and each parameter reads the column named in its fourth argument.
            pDa.InsertCommand = new SqlCommand(sqlString, sqlclCnn);
            sqlParaSalesRep = pDa.InsertCommand.Parameters;
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPINVOICE", SqlDbType.Char, 0, "INVPINVOICE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPDATETIME", SqlDbType.DateTime, 0, "INVPDATETIME");        
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPPAYMENT", SqlDbType.Decimal, 0, "INVPPAYMENT");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPTRANSCODE", SqlDbType.Char, 0, "INVPTRANSCODE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPUSER", SqlDbType.Char, 0, "INVPUSER");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPNARRATIVE", SqlDbType.Char, 0, "INVPNARRATIVE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPTYPE", SqlDbType.Char, 0, "INVPTYPE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPCHECK", SqlDbType.Char, 0, "INVPCHECK");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPBANK", SqlDbType.Char, 0, "INVPBANK");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPCARD", SqlDbType.Char, 0, "INVPCARD");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPCARDTYPE", SqlDbType.Char, 0, "INVPCARDTYPE");


            // Rows are located by invoice and their key INVPREFE.
            string sqlUpdString = "Update [InvoiceCpayments] SET INVPINVOICE=@INVPINVOICE," +
                        "INVPDATETIME=@INVPDATETIME, INVPPAYMENT=@INVPPAYMENT," +
                        "INVPTRANSCODE=@INVPTRANSCODE, INVPUSER=@INVPUSER," +
                        "INVPNARRATIVE=@INVPNARRATIVE, INVPTYPE=@INVPTYPE, INVPCHECK= @INVPCHECK ,INVPBANK=@INVPBANK, INVPCARD=@INVPCARD," +
                        "INVPCARDTYPE=@INVPCARDTYPE" +
                        " WHERE INVPINVOICE = @INVPINVOICE and INVPREFE = @INVPREFE ";

            // Every update parameter takes the row's Current value, including the INVPINVOICE and
            // INVPREFE used in the WHERE clause, since none of them sets SourceVersion.
            pDa.UpdateCommand = new SqlCommand(sqlUpdString, sqlclCnn);
            sqlParaSalesRep = pDa.UpdateCommand.Parameters;
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPREFE", SqlDbType.Char, 0, "INVPREFE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPINVOICE", SqlDbType.Char, 0, "INVPINVOICE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPDATETIME", SqlDbType.DateTime, 0, "INVPDATETIME");        
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPPAYMENT", SqlDbType.Decimal, 0, "INVPPAYMENT");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPTRANSCODE", SqlDbType.Char, 0, "INVPTRANSCODE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPUSER", SqlDbType.Char, 0, "INVPUSER");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPNARRATIVE", SqlDbType.Char, 0, "INVPNARRATIVE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPTYPE", SqlDbType.Char, 0, "INVPTYPE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPCHECK", SqlDbType.Char, 0, "INVPCHECK");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPBANK", SqlDbType.Char, 0, "INVPBANK");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPCARD", SqlDbType.Char, 0, "INVPCARD");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPCARDTYPE", SqlDbType.Char, 0, "INVPCARDTYPE");



            string sqlDelString = "DELETE from InvoiceCpayments " +
                                    "WHERE INVPINVOICE =@INVPINVOICE " + 
                                    " and INVPREFE = @INVPREFE ";

            // A row is deleted only when both its invoice and its INVPREFE key match.
            pDa.DeleteCommand = new SqlCommand(sqlDelString, sqlclCnn);
            sqlParaSalesRep = pDa.DeleteCommand.Parameters;
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPINVOICE", SqlDbType.Char, 0, "INVPINVOICE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("", SqlDbType.Char, 0, "");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("@INVPREFE", SqlDbType.Int, 0, "INVPREFE");
            sqlCmdSalesRepParm = sqlParaSalesRep.Add("", SqlDbType.Char, 0, "");

            try
            {
                // The handler is attached only for this call and removed afterwards, even when it
                // fails.
                pDa.RowUpdated += new SqlRowUpdatedEventHandler(this.HandleRowUpdated);
                // The adapter runs the command that matches each row's RowState; with default
                // settings it stops at the first failing row, and rows before it stay saved.
                pDa.Update(pTbl);
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // The new message is a fixed Spanish prefix followed by the server's message; the
                // SqlException is not kept as the inner exception.
                throw new System.ApplicationException("LLamar a Evderel o enviar un correo a  evderel@outlook.com " + e.Message);
            }
            finally
            {
                // The handler is removed with a new delegate, which works because delegates to the
                // same method on the same instance compare equal.
                pDa.RowUpdated -= new SqlRowUpdatedEventHandler(this.HandleRowUpdated);
                sqlclCnn.Close();
            }
            return true;
        }

        private void HandleRowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {

            if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
            {
         
            }
        }                               
	}
}
