// Stand-in for the Enterprise Library data access block, which no package registry serves: only
// the members that the SQL persistence layer calls. It hands every command to the ADO.NET
// provider that the config file names for the default database (the connection string named by
// <dataConfiguration defaultDatabase="..."/>, and its providerName).
using System.Configuration;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            DatabaseSettings settings = (DatabaseSettings)ConfigurationManager.GetSection(DatabaseSettings.SectionName);
            ConnectionStringSettings connection = ConfigurationManager.ConnectionStrings[settings.DefaultDatabase];
            return new Database(DbProviderFactories.GetFactory(connection.ProviderName), connection.ConnectionString);
        }
    }

    public class Database
    {
        private readonly DbProviderFactory factory;
        private readonly string connectionString;

        public Database(DbProviderFactory factory, string connectionString)
        {
            this.factory = factory;
            this.connectionString = connectionString;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// The connection closes with the reader.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            command.Connection = Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (command.Connection = Open())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (command.Connection = Open())
            {
                return command.ExecuteScalar();
            }
        }

        private DbConnection Open()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Configuration
{
    /// <summary>
    /// The config section that names the default database.
    /// </summary>
    public class DatabaseSettings : ConfigurationSection
    {
        public const string SectionName = "dataConfiguration";

        [ConfigurationProperty("defaultDatabase", IsRequired = true)]
        public string DefaultDatabase
        {
            get { return (string)this["defaultDatabase"]; }
        }
    }
}
