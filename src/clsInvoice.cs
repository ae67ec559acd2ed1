/*
 * Fetches invoice rows, either by order number or by invoice number, into a DataTable whose
 * columns carry display labels for editing, and into read-only fields filled from the first row.
 * The adapter and table are exposed so a caller can bind the table and later save its changes;
 * clsInvoiceUpdate maps its parameters to the same labels. getInvoiceData must run before tbl,
 * rtDa or the other properties are filled.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace solutions
{
     class clsInvoice : SolutionsDB
    {

        private int m_invoice;
        private string m_user;
        private DateTime m_date;
        private int m_vendor;
        private string m_receiver;
        private int m_order;
        private double m_totalamount;
        private double m_totaltaxes;
        private double m_discount;
        private string m_invoicevendor;
        private SqlDataAdapter m_rtDa;
        private DataTable m_tbl;
        private DataSet m_ds;

        public clsInvoice(int prmInvoice)
        {
            m_invoice = prmInvoice;
        }
        public clsInvoice()
        {
        }

        public int proInvoice { get { return m_invoice; } }
        public string proUser { get { return m_user; } }
        public DateTime proDate { get { return m_date; } }
        public int proVendor { get { return m_vendor; } }
        public string proReceiver { get { return m_receiver; } }
        /// <summary>
        /// The only settable property: a positive order switches getInvoiceData to search by order
        /// instead of by invoice number.
        /// </summary>
        public int proOrder { get { return m_order; } set { m_order = value; } }
        public double proTotalamount { get { return m_totalamount; } }
        public double proTotaltaxes { get { return m_totaltaxes; } }
        public double proDiscount { get { return m_discount; } }
        public string proInvoicevendor { get { return m_invoicevendor; } }
        public SqlDataAdapter rtDa
        {
            get { return m_rtDa; }
        }
        public DataTable tbl
        {
            get { return m_tbl; }
        }

        public void getInvoiceData()
        {
            SqlConnection cnn = new SqlConnection();
            cnn = GetSolutionsCnn();

            SqlParameter param = new SqlParameter();
            param.ParameterName = "@invoice";
            param.Value = m_invoice;

            m_ds = new DataSet();
            string strSql;
            // Example: proOrder = 42 selects every invoice with INVOORDER '42'; otherwise the
            // constructor's invoice number is matched. After a load, m_order takes the row's
            // order, so a later call searches by that order.
            if (m_order > 0)
            {
                strSql = "select  INVOREFE as [Codigo Factuta],INVODATE as [Fecha Factura],INVOUSER as [Usuario Creador],INVOVENDOR as [Codigo Vendedor],INVORECEIVEBY as [Recibido Por], INVOORDER as [Numero Orden],INVOAMOUNT as[Total Facturado],INVOTOTALTAXES as[Total Impuestos], INVODISCOUNT as[Descuetos], INVOVENINVONU as[Factura Vendedor]   from invoice where  INVOORDER  = '" + m_order.ToString() + "' ";

            }
            else
            {

                strSql = "select  INVOREFE as [Codigo Factuta],INVODATE as [Fecha Factura],INVOUSER as [Usuario Creador],INVOVENDOR as [Codigo Vendedor],INVORECEIVEBY as [Recibido Por], INVOORDER as [Numero Orden],INVOAMOUNT as[Total Facturado],INVOTOTALTAXES as[Total Impuestos], INVODISCOUNT as[Descuetos], INVOVENINVONU as[Factura Vendedor]   from invoice where  invorefe = '" + m_invoice.ToString() + "' ";
            }


            SqlCommand cmd = new SqlCommand(strSql, cnn);
            cmd.Parameters.Add(param);
            m_rtDa = new SqlDataAdapter(strSql, cnn);
            // Fill opens and closes the connection itself when it is closed, which is why it runs
            // before cnn.Open. With no table name given, the result lands in a table named Table.
            m_rtDa.Fill(m_ds);
            m_tbl = m_ds.Tables["Table"];


            cnn.Open();

            try
            {
                SqlDataReader reader = cmd.ExecuteReader();

                // Only the first row feeds the fields, even when an order matches several invoices
                // that all appear in tbl. With no rows, the fields keep their earlier values.
                if (reader.Read())
                {
                    // A NULL in any numeric or date column makes Convert throw
                    // InvalidCastException, and nothing here catches it.
                    m_invoice = Convert.ToInt32(reader["Codigo Factuta"]);
                    m_date = Convert.ToDateTime(reader["Fecha Factura"]);
                    m_user = reader["Usuario Creador"].ToString();
                    m_vendor = Convert.ToInt32(reader["Codigo Vendedor"]);
                    m_receiver = reader["Recibido Por"].ToString();
                    m_order = Convert.ToInt32(reader["Numero Orden"]);
                    m_totalamount = Convert.ToDouble(reader["Total Facturado"]);
                    m_totaltaxes = Convert.ToDouble(reader["Total Impuestos"]);
                    m_discount = Convert.ToDouble(reader["Descuetos"]);
                    m_invoicevendor = reader["Factura Vendedor"].ToString();


                }
                reader.Close();
                cnn.Close();
            }
            finally { cnn.Close(); }
        }
    }

}
