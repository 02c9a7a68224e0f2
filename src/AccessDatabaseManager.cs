using System.Data;
using Mono.Data.Sqlite;

namespace ZalleDor
{
    // The log file is a SQLite file reached through Mono.Data.Sqlite, which stands in for the Jet (Access) engine that Mono lacks.
    // It takes the Jet connection string as it is.
    class AccessDatabaseManager
    {
        private static SqliteConnection connection;

        public static DataSet GetDatasetResetCounter(string connectionString, string SQLCommand)
        {
            if (connection == null || connection.ConnectionString != connectionString)
            {
                CloseMDBConnection();
                connection = new SqliteConnection(connectionString);
                connection.Open();
            }
            DataSet ds = new DataSet();
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(SQLCommand, connection))
            {
                adapter.Fill(ds);
            }
            return ds;
        }

        public static void CloseMDBConnection()
        {
            if (connection != null)
            {
                connection.Close();
                connection = null;
            }
        }
    }
}
