/*
 * Wraps one MySQL connection built from server, database, user and password, opening it lazily and
 * reopening it whenever it is not usable. Connect logs failures and does not rethrow them.
 * ExecuteNonQuery, ExecuteReader and CreateCommand each call Connect first, so a failed connect
 * shows up as an exception from the later command call.
 */
using System;
using MySql.Data.MySqlClient;

namespace SaleDBConnector
{
    public class CSaleDBConnector
    {
        /// <summary>
        ///     Endereco do Servidor.
        /// </summary>
        public String Server { get; protected set; }

        /// <summary>
        ///     Banco de dados.
        /// </summary>
        public String Database { get; protected set; }

        /// <summary>
        ///     Usuario do banco de dados.
        /// </summary>
        public String Username { get; protected set; }

        /// <summary>
        ///     Senha do banco de dados.
        /// </summary>
        public String Password { get; protected set; }

        public String ConnectionString
        {
            get
            {
                // Placeholders are numbered by argument position, not by their order in the text:
                // {0} Server, {1} Database, {2} Username, {3} Password. With pooling=false, each
                // Open makes a new physical connection.
                return String.Format("server={0};user id={2}; password={3}; database={1}; pooling=false; Encrypt=false",
                        this.Server, this.Database, this.Username, this.Password);
            }
        }

        public MySqlConnection Connection { get; protected set; }

        public CSaleDBConnector(String Server, String Database, String Username, String Password)
        {
            this.Server = Server;
            this.Database = Database;
            this.Username = Username;
            this.Password = Password;
        }


        public Boolean IsConnected
        {
            get
            {
                // Fetching and Executing count as connected because the connection stays open
                // while a command or reader runs. Closed, Connecting and Broken all make callers
                // reconnect.
                return (Connection != null &&
                    (Connection.State == System.Data.ConnectionState.Open ||
                    Connection.State == System.Data.ConnectionState.Fetching ||
                    Connection.State == System.Data.ConnectionState.Executing));
            }
        }

        public MySqlConnection Connect()
        {
            // A usable connection is returned as it is, so repeated calls never open a second one.
            if (IsConnected)
                return Connection;
            ETUtil.EventLogHelper.DebugLogEvent(10, 7510 /* conectando ao servidor */, System.Diagnostics.EventLogEntryType.Information,
                String.Format("Connecting to server {0}. Database = {1}", Server, Database)
                );
            try
            {
                Connection = new MySqlConnection(ConnectionString);
                Connection.Open();
            }
            catch (Exception e)
            {
                // The exception is not rethrown. If Open failed, the caller gets the new unopened
                // object. If the constructor itself threw, the caller gets the earlier value,
                // which is null on the first call.
                ETUtil.EventLogHelper.LogEvent(7511,
                    /* falha ao conectar ao servidor */
                    System.Diagnostics.EventLogEntryType.Information,
                   String.Format("Failed to connect to server {0}. Database = {1}\r\nMESSAGE: {2}\r\nSTACK TRACE:\r\n{3}", Server, Database, e.Message, e.StackTrace));
            }

            return Connection;
        }

        public int ExecuteNonQuery(String query)
        {
            if (!IsConnected)
                Connect();
            MySqlCommand cmd = Connection.CreateCommand();
            cmd.CommandText = query;

            return cmd.ExecuteNonQuery();
        }
        public MySqlDataReader ExecuteReader(String query)
        {
            if (!IsConnected)
                Connect();
            MySqlCommand cmd = Connection.CreateCommand();
            cmd.CommandText = query;

            return cmd.ExecuteReader();
        }

        public MySqlCommand CreateCommand(String query)
        {
            if (!IsConnected)
                Connect();
            // Returns the command unexecuted so the caller can add parameters first;
            // LinkerDBMonitor binds ?datahora and ?dtcadastro this way.
            MySqlCommand cmd = Connection.CreateCommand();
            cmd.CommandText = query;

            return cmd;
        }
    }
}
