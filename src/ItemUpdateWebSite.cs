/*
 * Sends item records from the desktop program to an online SQL Server database through three
 * stored procedures: one updates an item, one inserts it and one deletes it by item number. Each
 * public action first calls GetConnectionString, which reads the connection text from a local XML
 * file. It then opens a connection, builds a stored-procedure command, runs it with
 * ExecuteNonQuery and closes the connection in a finally block. Exceptions raised from building
 * the connection onward are caught and handed back as a message string, and success also returns a
 * fixed string. The update and insert methods take the same sixteen values and map them to the
 * same parameter names with the same defaults.
 */
namespace solutions
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// The class keeps no fields, so every call builds its own connection and command and one
    /// instance can serve any number of calls.
    /// </summary>
    class ItemUpdateWebSite
    {
       /// <summary>
       /// Updates one item through SP_Item_Update. It returns either a fixed success text or an
       /// error text made of a fixed prefix plus the exception message, so a caller has to inspect
       /// the returned string to learn the outcome.
       /// </summary>
       public string ItemUpdate(string pITEMDESCRI , DateTime pITEMDATE, decimal pITEMQUANTITY, decimal pITEMMANAPRICE, decimal pITEMQTYSELL, decimal pITEMPRICE,
                          int pITEMCATALOG, String pITEMUSER, decimal pITEMREORDER, String pITEMNUMBER, decimal pITEMCOSTO, String pITEMECG, String pITEMUBICA, 
                                  String pITEMUNIVENTA, String pITEMUNICOMPRA, String pITEMTIPO)
            {
                // The incoming pITEMTIPO is overwritten here, so every update sends "NO" as
                // @ITEMTIPO whatever the caller passed, and the empty-string branch for that
                // parameter is never taken.
                pITEMTIPO = "NO";
                // The connection text is read before the try, so anything GetConnectionString
                // itself throws reaches the caller instead of becoming the error string.
                string cnnmsqlx = GetConnectionString();
                try
                {

                    SqlConnection cnnmssql = new SqlConnection(cnnmsqlx);

                    // Open runs before the inner try, so the finally below only runs once a
                    // connection is actually open; a failure here goes straight to the outer
                    // catch.
                    cnnmssql.Open();
                    try
                    {

                        SqlCommand cmdmssql = new SqlCommand("SP_Item_Update", cnnmssql);

                        // With CommandType.StoredProcedure, SqlClient sends the parameters by
                        // name. The order they are added in does not matter, but each name must
                        // match a parameter the procedure declares.
                        cmdmssql.CommandType = CommandType.StoredProcedure;

                        // ToString is called on the description before the emptiness test, so a
                        // null description throws NullReferenceException, which the outer catch
                        // turns into the error string; only a non-null empty string reaches the
                        // else branch.
                        if (!String.IsNullOrEmpty(pITEMDESCRI.ToString()))
                        {
                            // AddWithValue stores its second argument as the parameter's initial
                            // value, and the assignment then replaces it. The SQL type is
                            // therefore inferred from the final value (a string gives NVarChar)
                            // rather than from the SqlDbType written here.
                            cmdmssql.Parameters.AddWithValue("@ITEMDESCRI", SqlDbType.VarChar).Value = pITEMDESCRI;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMDESCRI", SqlDbType.VarChar).Value = "";
                        }

                            // The date goes through with no check because DateTime cannot be
                            // empty. Its inferred type is SQL datetime, so a value before 1753,
                            // such as default(DateTime) in year 1, fails at ExecuteNonQuery and
                            // comes back as the error string.
                            cmdmssql.Parameters.AddWithValue("@ITEMDATE", SqlDbType.DateTime).Value = pITEMDATE;

                        // A decimal's ToString always yields at least one digit (0m gives "0"), so
                        // this test is always true and the zero in the else branch is never sent;
                        // the same holds for each numeric parameter below.
                        if (!String.IsNullOrEmpty(pITEMQUANTITY.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMQUANTITY", SqlDbType.Decimal).Value = pITEMQUANTITY;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMQUANTITY", SqlDbType.Decimal).Value = 0;
                        }

                        if (!String.IsNullOrEmpty(pITEMMANAPRICE.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMMANAPRICE", SqlDbType.Decimal).Value = pITEMMANAPRICE;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMMANAPRICE", SqlDbType.Decimal).Value = 0;
                        }

                        if (!String.IsNullOrEmpty(pITEMQTYSELL.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMQTYSELL", SqlDbType.Decimal).Value = pITEMQTYSELL;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMQTYSELL", SqlDbType.Decimal).Value = 0;
                        }

                        if (!String.IsNullOrEmpty(pITEMPRICE.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMPRICE", SqlDbType.Decimal).Value = pITEMPRICE;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMPRICE", SqlDbType.Decimal).Value = 0;
                        }

              
                        // The catalog is an int, and because the value replaces the enum, its
                        // inferred type is Int rather than the BigInt named here.
                        if (!String.IsNullOrEmpty(pITEMCATALOG.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMCATALOG", SqlDbType.BigInt).Value = pITEMCATALOG;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMCATALOG", SqlDbType.BigInt).Value = 0;
                        }


                        // From here on the text values are tested directly rather than through
                        // ToString, so a null user name is sent as "" instead of throwing.
                        if (!String.IsNullOrEmpty(pITEMUSER))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUSER", SqlDbType.VarChar).Value = pITEMUSER;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUSER", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMREORDER.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMREORDER", SqlDbType.Decimal).Value = pITEMREORDER;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMREORDER", SqlDbType.Decimal).Value = 0;
                        }

                        // A null or empty item number is sent as the placeholder "XXXXX"; it is
                        // the only text field whose default is not "".
                        if (!String.IsNullOrEmpty(pITEMNUMBER))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMNUMBER", SqlDbType.VarChar).Value = pITEMNUMBER;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMNUMBER", SqlDbType.VarChar).Value = "XXXXX";
                        }

                        if (!String.IsNullOrEmpty(pITEMCOSTO.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMCOSTO", SqlDbType.Decimal).Value = pITEMCOSTO;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMCOSTO", SqlDbType.Decimal).Value = 0;
                        }

                        if (!String.IsNullOrEmpty(pITEMECG))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMECG", SqlDbType.VarChar).Value = pITEMECG;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMECG", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMUBICA))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUBICA", SqlDbType.VarChar).Value = pITEMUBICA;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUBICA", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMUNIVENTA))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUNIVENTA", SqlDbType.VarChar).Value = pITEMUNIVENTA;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUNIVENTA", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMUNICOMPRA))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUNICOMPRA", SqlDbType.VarChar).Value = pITEMUNICOMPRA;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUNICOMPRA", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMTIPO))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMTIPO", SqlDbType.VarChar).Value = pITEMTIPO;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMTIPO", SqlDbType.VarChar).Value = "";
                        }

                        // The affected-row count is discarded, so an update that matches no row
                        // still ends in the success message unless the procedure itself raises an
                        // error.
                        cmdmssql.ExecuteNonQuery();
                    }
                    finally { cnnmssql.Close(); }
                }


                catch (Exception ex)

                {
                    // The error text carries ex.Message after a fixed Spanish prefix; returning it
                    // instead of rethrowing means the caller never sees the exception object or
                    // its type.
                    string Error = "Error mientras se actualizaba el nuve articulo en la base de datos online: "+ ex.Message + " Favor contactar a soporte@mail.example   Cell (000)000-0000 (WhatsApp is better!) ";
                    return Error;
                }

                // Reached only when ExecuteNonQuery returned without throwing. ItemInsert returns
                // the same text on success, so the string alone does not say which operation ran.
                return "Articulo creado con exito en en el website";


            }

            /// <summary>
            /// Inserts an item through SP_Item_Insert with the same parameters, defaults and string
            /// results as ItemUpdate. Unlike ItemUpdate, it sends pITEMTIPO as passed, so a null or
            /// empty type becomes "".
            /// </summary>
            public string ItemInsert(string pITEMDESCRI, DateTime pITEMDATE, decimal pITEMQUANTITY, decimal pITEMMANAPRICE, decimal pITEMQTYSELL, decimal pITEMPRICE, 
                                   int pITEMCATALOG, String pITEMUSER, decimal pITEMREORDER, String pITEMNUMBER, decimal pITEMCOSTO, String pITEMECG, String pITEMUBICA,
                                   String pITEMUNIVENTA, String pITEMUNICOMPRA, String pITEMTIPO)
            {

            // As in ItemUpdate, this call sits outside the try, so only failures after it are
            // converted into the error string.
            string cnnmsqlx = GetConnectionString();

            try
                {

                    SqlConnection cnnmssql = new SqlConnection(cnnmsqlx);

                    cnnmssql.Open();
                    try
                    {

                        SqlCommand cmdmssql = new SqlCommand("SP_Item_Insert", cnnmssql);

                        cmdmssql.CommandType = CommandType.StoredProcedure;

                        // A null description throws here and is returned as the insert error text;
                        // an empty one is sent as "".
                        if (!String.IsNullOrEmpty(pITEMDESCRI.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMDESCRI", SqlDbType.VarChar).Value = pITEMDESCRI;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMDESCRI", SqlDbType.VarChar).Value = "";
                        }

                            cmdmssql.Parameters.AddWithValue("@ITEMDATE", SqlDbType.DateTime).Value = pITEMDATE;

                        // This condition and each numeric one after it always hold, since a
                        // decimal or int always prints at least one digit.
                        if (!String.IsNullOrEmpty(pITEMQUANTITY.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMQUANTITY", SqlDbType.Decimal).Value = pITEMQUANTITY;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMQUANTITY", SqlDbType.Decimal).Value = 0;
                        }

                        if (!String.IsNullOrEmpty(pITEMMANAPRICE.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMMANAPRICE", SqlDbType.Decimal).Value = pITEMMANAPRICE;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMMANAPRICE", SqlDbType.Decimal).Value = 0;
                        }

                        if (!String.IsNullOrEmpty(pITEMQTYSELL.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMQTYSELL", SqlDbType.Decimal).Value = pITEMQTYSELL;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMQTYSELL", SqlDbType.Decimal).Value = 0;
                        }

                        if (!String.IsNullOrEmpty(pITEMPRICE.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMPRICE", SqlDbType.Decimal).Value = pITEMPRICE;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMPRICE", SqlDbType.Decimal).Value = 0;
                        }


                        if (!String.IsNullOrEmpty(pITEMCATALOG.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMCATALOG", SqlDbType.BigInt).Value = pITEMCATALOG;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMCATALOG", SqlDbType.BigInt).Value = 0;
                        }


                        if (!String.IsNullOrEmpty(pITEMUSER))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUSER", SqlDbType.VarChar).Value = pITEMUSER;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUSER", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMREORDER.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMREORDER", SqlDbType.Decimal).Value = pITEMREORDER;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMREORDER", SqlDbType.Decimal).Value = 0;
                        }

                        if (!String.IsNullOrEmpty(pITEMNUMBER))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMNUMBER", SqlDbType.VarChar).Value = pITEMNUMBER;
                        }
                        else
                        {
                            // Every insert without an item number sends the same "XXXXX", so what
                            // happens on a second such insert depends on how the procedure treats
                            // that number.
                            cmdmssql.Parameters.AddWithValue("@ITEMNUMBER", SqlDbType.VarChar).Value = "XXXXX";
                        }

                        if (!String.IsNullOrEmpty(pITEMCOSTO.ToString()))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMCOSTO", SqlDbType.Decimal).Value = pITEMCOSTO;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMCOSTO", SqlDbType.Decimal).Value = 0;
                        }

                        if (!String.IsNullOrEmpty(pITEMECG))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMECG", SqlDbType.VarChar).Value = pITEMECG;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMECG", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMUBICA))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUBICA", SqlDbType.VarChar).Value = pITEMUBICA;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUBICA", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMUNIVENTA))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUNIVENTA", SqlDbType.VarChar).Value = pITEMUNIVENTA;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUNIVENTA", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMUNICOMPRA))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUNICOMPRA", SqlDbType.VarChar).Value = pITEMUNICOMPRA;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMUNICOMPRA", SqlDbType.VarChar).Value = "";
                        }

                        if (!String.IsNullOrEmpty(pITEMTIPO))
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMTIPO", SqlDbType.VarChar).Value = pITEMTIPO;
                        }
                        else
                        {
                            cmdmssql.Parameters.AddWithValue("@ITEMTIPO", SqlDbType.VarChar).Value = "";
                        }

                        // Any SqlException raised by the procedure during the insert surfaces as
                        // the error string below; the row count is not examined.
                        cmdmssql.ExecuteNonQuery();
                    }
                    finally { cnnmssql.Close(); }
                }


                catch (Exception ex)

                {
                    // Same shape as the update error text, differing only in the verb of the
                    // prefix.
                    string Error = "Error mientras se insertaba el nuve articulo en la base de datos online: " + ex.Message + " Favor contactar a soporte@mail.example   Cell (000)000-0000 (WhatsApp is better!) ";
                    return Error;
                }

                // The success text is identical to ItemUpdate's.
                return "Articulo creado con exito en en el website";


            }

    /// <summary>
    /// Deletes the item with the given number through SP_Item_Delete and returns a success or error
    /// string like the other two methods. The number is not checked or defaulted: a null value
    /// leaves the parameter's Value null, which SqlClient treats as not supplied, so the procedure
    /// either uses its own default or fails and the failure comes back as text.
    /// </summary>
    public string DeleItem(string  pItemNumber)
            {
            string cnnmsqlx = GetConnectionString();
                try
                {


                    SqlConnection cnnmssql = new SqlConnection(cnnmsqlx);

                    cnnmssql.Open();
                    try
                    {

                        SqlCommand cmdmssql = new SqlCommand("SP_Item_Delete", cnnmssql);

                        cmdmssql.CommandType = CommandType.StoredProcedure;

                
                        // Only the item number is bound, so the procedure must identify the row
                        // from @ITEMNUMBER alone.
                        cmdmssql.Parameters.AddWithValue("@ITEMNUMBER", SqlDbType.VarChar).Value = pItemNumber;

               
                        // The row count is ignored, so deleting a number that does not exist still
                        // returns the success text unless the procedure raises an error.
                        cmdmssql.ExecuteNonQuery();
                    }
                    finally { cnnmssql.Close(); }
                }


                catch (Exception ex)

                {
                    // Built the same way as the insert and update error texts, with a prefix
                    // naming the delete.
                    string Error = "Error mientras se borraba el articulo en la base de datos online: " + ex.Message + " Favor contactar a soporte@mail.example   Cell (000)000-0000 (WhatsApp is better!) ";
                    return Error;
                }

                return "Articulo borrado en el website";


            }

        /// <summary>
        /// Reads the website connection setting from a fixed local XML file. On any failure it
        /// returns null, so the caller's connection fails to open and returns its error text.
        /// </summary>
        public string GetConnectionString()

        {

            // Stays null unless the element is read successfully; the catch returns null directly.
            String conValue = null;

            // The path is fixed. The reader is created before the try, so an exception from the
            // constructor itself is not caught in this method.
            XmlTextReader xmlreader1 = new XmlTextReader(@"C:/solutionesDRCnn.xml");
            // Setting the resolver to null stops the reader from fetching external resources, such
            // as a DTD that the file refers to.
            xmlreader1.XmlResolver = null;


            try
            {
                // On a fresh reader, ReadElementString moves to the first element, which must be
                // named ConnectionWebSite and hold only text, and returns that text as the whole
                // connection string. A different root name, a child element inside it, malformed
                // XML or a missing file throws and lands in the catch.
                string xmlElementValue = xmlreader1.ReadElementString("ConnectionWebSite");
                conValue = xmlElementValue;

                // Only the first element is read before closing, so anything after it in the file
                // is not examined.
                xmlreader1.Close();


            }

            catch (Exception)
            {
                // The reader is closed on the failure path as well, so the file is released before
                // null is returned.
                xmlreader1.Close();
                return null;
            }

            // An element written as <ConnectionWebSite/> yields an empty string here rather than
            // null, and opening a connection with it then fails inside the caller's try.
            return conValue;
        }


    }
}
