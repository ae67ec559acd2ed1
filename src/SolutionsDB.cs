using System.Configuration;
using System.Data.SqlClient;

namespace solutions
{
    /// <summary>
    /// Base of every data class: hands out a new, closed connection to the program's database,
    /// built from the "SolutionsCnn" connection string of the program's config file.
    /// </summary>
    public class SolutionsDB
    {
        public SqlConnection GetSolutionsCnn()
        {
            return new SqlConnection(ConfigurationManager.ConnectionStrings["SolutionsCnn"].ConnectionString);
        }
    }
}
