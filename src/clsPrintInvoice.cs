/*
 * Prints a sales receipt on the PrintDocument's default printer as soon as the object is
 * constructed. The constructor stores the texts and item table, picks the invoice heading by
 * whether an RNC was given, and calls pri. pri hooks printDoc_PrintPage to a separate
 * PrintDocument and starts printing. The page handler draws each line at fixed coordinates, moving
 * y down 20 units per line, and then lists the item rows and the totals. HasMorePages is never
 * set, so everything goes on one page and y keeps growing with the number of items.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using System.Data;

namespace solutions
{
/// <summary>
/// Summary description for clsPrintInvoice.
/// </summary>
public class clsPrintInvoice:PrintDocument
{

	public string textToPrint;
	/// <summary>
	/// Drawing position in page units; x is reset for each line and y only grows while the page is
	/// drawn.
	/// </summary>
	private float x;
	private float y;
	private PrintDocument printDoc = new PrintDocument();


	private string m_invoice;
	private string m_TypeOfCustomer;
	private string m_customer;
	private string m_vendor;
	private string m_typeofSell;
	private string m_subtotal;
	private string m_taxes;
	private string m_total;
	private string m_RNC;
	private string m_Company;
	private DataTable m_tbl;

	/// <summary>
	/// RNC, subtotal, taxes and total must not be null because Trim is called on them. Subtotal,
	/// taxes and total are printed as given, so they must arrive already formatted.
	/// </summary>
	public clsPrintInvoice(string invoice,string RNC, string Company,string customer, string vendor,string typeofSell,string subtotal,string taxes,string total, DataTable tbl)
	{
		m_invoice = invoice;
		m_customer = customer;
		m_vendor = vendor;
		m_typeofSell = typeofSell;
		m_subtotal = subtotal;
		m_taxes = taxes;
		m_total = total;
		m_tbl = tbl;
		m_RNC = RNC;
		m_Company = Company;
		if (RNC.Trim() == "")
		{
			m_TypeOfCustomer = "Factura para consumidor final";
		}
		else
		{
			m_TypeOfCustomer = "Factura con valor fiscal";
		}

		// Printing starts inside the constructor, so every field above must be set before this
		// call.
		pri();
	}


	public void pri()
	{
		// Resetting the position here starts the first line at the top-left before the handler
		// runs.
		x = 0f;
		y = 2.0f;
		

		printDoc.PrintPage +=new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
		printDoc.Print();

	}


	private void printDoc_PrintPage(Object sender, PrintPageEventArgs e)
	{
		textToPrint="COMERCIAL EJEMPLO, SRL";
		Font printFont = new Font("Arial Rounded MT Bold",10);
		
		e.Graphics.DrawString(textToPrint, printFont, Brushes.Black, x, y);

		x = 0f;
		y = y + 20;
		//-----------------------------------
		textToPrint="CALLE PRINCIPAL, # 1, SECTOR CENTRO, CIUDAD";

		Font printFont2 = new Font("Arial",10, FontStyle.Bold);

		e.Graphics.DrawString(textToPrint, printFont, Brushes.Black, x,y);
		
		x = 0f;
		y = y + 20;

		textToPrint="Tels. (000)000-0000";
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x,y);
		
		x = 0f;
		y = y + 20;

		textToPrint="RNC 0-00-00000-0";
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x,y);
		


		x = 0f;
		y = y + 20;
		string varDate =   String.Format("{0:dd/MM/yyyy}", DateTime.Now);  
		textToPrint="Fecha: " + varDate;
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		
		x = 0f;
		y = y + 20;
		textToPrint="Factura/#CF: " + m_invoice;
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		
		x = 0f;
		y = y + 20;
								   
		textToPrint= m_TypeOfCustomer ;
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		
		x = 0f;
		y = y + 20;


		// As in the constructor, an RNC of spaces counts as none.
		if (m_RNC.Trim() != "")
		{
			textToPrint="Vendido a: " + m_Company;
			e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		}
		else
		{
			textToPrint="Vendido a: " + m_customer;
			e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		}

		if (m_RNC.Trim() != "")
		{
			x = 0f;
			y = y + 20;
			textToPrint="RNC Cliente: " + m_RNC;
			e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		}

				
		x = 0f;
		y = y + 20;
		textToPrint="Vendido por: " + m_vendor;
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);

		x = 0f;
		y = y+ 20;
		textToPrint="Tipo de venta: " + m_typeofSell;
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);

				
		x = 0f;
		y = y + 20;
		textToPrint="Cant.  Descripcion       Valor    TOTAL";
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);

		            
		x = 0f;
		y = y + 20;
		textToPrint="----------------------------------------";
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		 
		x = 0f;
		y = y + 20;

		// Rows print in table order. Deleted rows are skipped because reading their columns throws
		// DeletedRowInaccessibleException.
		foreach(DataRow r in m_tbl.Rows)
		{
			if (r.RowState != DataRowState.Deleted)
			{

				string textName = "  ";


				textName = r["INVCITEMDESCRI"].ToString();
				decimal textCost= new Decimal(00);
				// Descriptions longer than 15 characters are cut to their first 15, so a
				// 21-character name prints only 15 characters and stays clear of the price column
				// at 240.
				if(r["INVCITEMDESCRI"].ToString().Length>15)
					textName = r["INVCITEMDESCRI"].ToString().Substring(0,15);
		
				// The line total is quantity times price in decimal. For example, 3 × 12.50 gives
				// 37.50, which prints at x 300 with thousands separators and two decimals,
				// right-aligned in nine characters.
				textCost = 	Convert.ToDecimal(r["INVCQTY"])*Convert.ToDecimal(r["INVCPRICE"]);
				x=10f;
				y= y + 20;
				// The quantity is converted to double, so 2.50 prints as 2.5 and 3.00 prints as 3.
				textToPrint  = String.Format("{0}", Convert.ToDouble(r["INVCQTY"]));
				e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
				x=60f;
				textToPrint  = String.Format("{0}", textName);
				e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
				x=240f;
				textToPrint  = String.Format("{0,5:#,##0.00}", Convert.ToDecimal(r["INVCPRICE"]));
				e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
				
				x=300f;
				textToPrint  = String.Format("{0,9:#,##0.00}", textCost);
				e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);

			}
		}
		
		x = 0f;
		y = y + 20;
		textToPrint = "----------------------------------------";
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		

		x = 0f;
		y = y + 20;
		textToPrint  = String.Format("{0}", "Sub total:");
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);

		x=300f;
		// The subtotal is a string, so the numeric pattern is not applied; only the width of 5
		// pads it, and the text prints as the caller formatted it.
		textToPrint  = String.Format("{0,5:#,##0.00}", m_subtotal.Trim());
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		
		x = 0f;
		y = y + 20;
		textToPrint  = String.Format("{0}", "ITBIS:");
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		
		x=300f;
		// As with the subtotal, "#00.00" has no effect on a string, so taxes and total print
		// unchanged.
		textToPrint  = String.Format("{0:#00.00}", m_taxes.Trim());
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);

		x = 0f;
		y = y + 20;
		textToPrint  = String.Format("{0}", "Total:                               ");
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);

		x=300f;
		textToPrint  = String.Format("{0:#00.00}", m_total.Trim());
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);

		x = 0f;
		y = y + 20;
		// DrawString breaks the text at each \n, so this one call covers several lines; the
		// 100-unit step after it leaves room for them.
		textToPrint = String.Format("{0}\n{1}\n\n{2}\n\n{3}\n\n{4}","Solo aceptamos devolucion", "por acuerdo al momento de compra","Gracias por su compra","---------------      ------------------"," ");
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
			   
		x = 10f;
		y = y + 100;
		textToPrint = String.Format("{0}","Vendedor            Cliente");
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);

		x = 0f;
		y = y + 100;
		textToPrint = String.Format("{0}\n\n\n{1}","","");
		e.Graphics.DrawString(textToPrint, printFont2, Brushes.Black, x, y);
		// Both fonts are created on each page event and disposed here once drawing ends.
		printFont.Dispose();
		printFont2.Dispose();
	}
}
}
