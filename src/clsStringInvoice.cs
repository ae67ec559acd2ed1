/*
 * Returns the next invoice number after strInvoice, or X if the text cannot be split and parsed.
 */
using System;

public static class clsStringInvoice
{
    private static string m_invoice;
    private static string m_invoFirstHalf;
    private static int m_invoSecondtHalf;
    private static string m_secuNew;
    private static int m_lengh;
    private static string m_InvoiceIncrement;
    public static string convers(string strInvoice, int divLengh)
    {
        m_InvoiceIncrement = "X";
        try
        {
            m_invoice = strInvoice;
            m_lengh = divLengh;
            // Example: A01-00000041 with divLengh 3 keeps A01, skips the character at index 3,
            // parses 41, and returns A0100000042. The separator is dropped and the number is
            // padded to eight digits.
            m_invoFirstHalf = m_invoice.Substring(0, m_lengh);
            m_invoSecondtHalf = Convert.ToInt32(m_invoice.Substring(m_lengh + 1));
            m_invoSecondtHalf += 1;
            m_secuNew = string.Format("{0:00000000}", m_invoSecondtHalf);

            m_InvoiceIncrement = m_invoFirstHalf + m_secuNew;
        }
        catch (Exception)
        {
            return m_InvoiceIncrement;
        }
        return m_InvoiceIncrement;
    }

}
