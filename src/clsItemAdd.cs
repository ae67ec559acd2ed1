/*
 * Adds a signed quantity to one item's ITEMQUANTITY in items. The constructor runs the update at
 * once, and itemsAdded then reports whether a row matched ITEMNUMBER. A negative quantity lowers
 * stock, which is how clsInvoiceCDUpdate removes sold lines.
 */
using System;
using System.Data.SqlClient;

namespace solutions
{
	/// <summary>
	/// Class that handle the qty of the items.
	/// </summary>
	class clsItemAdd : SolutionsDB
	{
		private string	m_item;
		private double	m_quantity;
		private Boolean	m_add;	
		
		public clsItemAdd(string item , double quantity)
		{
			m_item		= item;
			m_quantity  = quantity;

			addItem();
		}

		private	void	addItem()
		{
			try
			{
				SqlConnection sqlclCnn		= new SqlConnection();
				sqlclCnn					= GetSolutionsCnn();
				SqlCommand sqlCmd			= sqlclCnn.CreateCommand();

				SqlParameter quantity	= new SqlParameter();
				quantity.ParameterName	= "@Quantity";
				// Example: with quantity -3 and ITEMQUANTITY at 10, the single UPDATE leaves 7,
				// reading and writing the value in one statement.
				quantity.Value			= m_quantity;
				sqlCmd.Parameters.Add(quantity);

				SqlParameter item	= new SqlParameter();
				item.ParameterName	= "@Item";
				// A null item is sent as an empty string rather than as a null parameter value.
				item.Value			= m_item ?? "";
				sqlCmd.Parameters.Add(item);

				string cmdString			= "UPDATE items set " +
				 							  "ITEMQUANTITY = ITEMQUANTITY + @Quantity " +
											  "WHERE ITEMNUMBER = @Item ";

				sqlclCnn.Open();
				try
				{

					sqlCmd.CommandText			= cmdString;
					// itemsAdded is false when no item matched; SQL failures throw instead of
					// setting it.
					if (sqlCmd.ExecuteNonQuery() > 0)
						m_add = true;
					else
						m_add = false;

					sqlclCnn.Close();		
				}
				finally { sqlclCnn.Close(); }
            }
			catch(System.Data.SqlClient.SqlException ex)
			{
				// The SqlException is rethrown as ApplicationException, with a fixed prefix naming
				// this class before the server message.
				throw new System.ApplicationException("LLammar a Evderel, Error in Class clsItemAdd " + ex.Message);
			}
		}

		public Boolean itemsAdded
		{
			get {return m_add;}
		}
	}
}
