// Stands in for the MySQLDriverCS driver, which no registry serves: only the members StatisticsBar
// calls, each handed on to MySqlConnector.
using MySqlConnector;

namespace MySQLDriverCS
{
    public class MySQLConnectionString
    {
        public string AsString;

        public MySQLConnectionString(string host, string db, string userId, string password)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = host;
            builder.Database = db;
            builder.UserID = userId;
            builder.Password = password;
            AsString = builder.ConnectionString;
        }
    }

    public class MySQLConnection
    {
        internal MySqlConnection connection;

        public MySQLConnection(string connectionString)
        {
            connection = new MySqlConnection(connectionString);
        }

        public void Open()
        {
            connection.Open();
        }
    }

    public class MySQLCommand
    {
        MySqlCommand command;

        public MySQLCommand(string sql, MySQLConnection connection)
        {
            command = new MySqlCommand(sql, connection == null ? null : connection.connection);
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public MySQLDataReader ExecuteReaderEx()
        {
            return new MySQLDataReader(command.ExecuteReader());
        }
    }

    public class MySQLDataReader
    {
        MySqlDataReader reader;

        internal MySQLDataReader(MySqlDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public int GetInt32(int i)
        {
            return reader.GetInt32(i);
        }

        public string GetString(int i)
        {
            return reader.GetString(i);
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
