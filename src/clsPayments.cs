/*
 * Records one cash payment against an invoice as soon as the object is built. The constructor
 * stores the invoice and amount and calls AppayPayments. That method loads the invoice's payments
 * through clsInvoiceCpayments, adds one new row and sends the table back with the same adapter.
 */
using System;
using System.Data;

/// <summary>
/// Summary description for clsPayments.
/// </summary>
namespace solutions
{
	class clsPayments
	{
		private string m_invoice;
		private double m_totalPaied;
		public clsPayments(string pInvoice, double mTotalPayment)
		{
			m_invoice = pInvoice;
			m_totalPaied =  mTotalPayment;
			AppayPayments();
		}
		public void AppayPayments()
		{
			
			clsInvoiceCpayments invcp = new clsInvoiceCpayments(m_invoice);
			invcp.getPayments();
			DataTable tbl = invcp.tbl;
			System.Data.SqlClient.SqlDataAdapter daItemsSel = invcp.da;

			System.Data.DataRow rowItems;
			rowItems = tbl.NewRow();
			rowItems["INVPREFE"] = -1;
			rowItems["INVPINVOICE"] = m_invoice;
			rowItems["INVPDATETIME"] = System.DateTime.Now;
			rowItems["INVPPAYMENT"] = m_totalPaied;
			// Negative amounts get code C and all others get D, so -50 gives C and 0 gives D.
			rowItems["INVPTRANSCODE"] = System.Convert.ToDouble(m_totalPaied)<0? "C":"D";
			rowItems["INVPUSER"] = clsGetUser.userName;
			rowItems["INVPNARRATIVE"] = "Primer pago a factura";
			rowItems["INVPTYPE"] = "Efectivo";
			rowItems["INVPCHECK"] = "";
			rowItems["INVPBANK"] = "";
			rowItems["INVPCARD"] = "";
			rowItems["INVPCARDTYPE"] = "";
			tbl.Rows.Add(rowItems);

			invcp.UpdatePayments(daItemsSel, tbl);
		}
	}
}
