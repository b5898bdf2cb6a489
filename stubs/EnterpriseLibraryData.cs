// Stand-in for Enterprise Library's Data block: only the members the page calls, through MySqlConnector.
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string connectionString, bool isConnectionString) => new Database(connectionString);
    }

    public class Database
    {
        readonly string connectionString;

        public Database(string connectionString) => this.connectionString = connectionString;

        public int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
        {
            using (var connection = new MySqlConnection(connectionString))
            using (var command = connection.CreateCommand())
            {
                var names = new string[parameterValues.Length];
                for (int i = 0; i < names.Length; i++)
                    command.Parameters.AddWithValue(names[i] = "@p" + i, parameterValues[i]);
                // Values bind by position to @p0, @p1 and so on in a CALL statement. Enterprise
                // Library instead finds the stored procedure's own parameters.
                command.CommandText = "CALL " + storedProcedureName + "(" + string.Join(",", names) + ")";
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
