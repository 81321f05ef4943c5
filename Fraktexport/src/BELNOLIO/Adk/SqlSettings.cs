/*
 * Describes the company's SQL database and builds a SQLOLEDB connection string from it. ForCompany
 * takes the database name from the company folder.
 */
namespace BELNOLIO.Adk
{
    using System.Data.OleDb;
    using System.IO;

    /// <summary>
    /// Where and how to reach a company's SQL database. The database is named after the company
    /// folder on the local server.
    /// </summary>
    public class SqlSettings
    {
        /// <summary>
        /// Defaults to the local server; ForCompany keeps this default.
        /// </summary>
        public string Server { get; set; } = "(local)";
        public string Database { get; set; }
        public IntegrationSqlAuthModes AuthMode { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public static SqlSettings ForCompany(string companyPath, IntegrationSqlAuthModes authMode, string username, string password)
        {
            return new SqlSettings
            {
                Database = Path.GetFileName((companyPath ?? string.Empty).TrimEnd('\\', '/')),
                AuthMode = authMode,
                Username = username,
                Password = password,
            };
        }

        public string ConnectionString
        {
            get
            {
                var builder = new OleDbConnectionStringBuilder();
                builder.Provider = "SQLOLEDB";
                builder.DataSource = Server;
                builder["Initial Catalog"] = Database;
                // Only SQLLogin sends a user name and password; every other mode uses Windows
                // integrated security.
                if (AuthMode == IntegrationSqlAuthModes.SQLLogin)
                {
                    // A null user name or password is sent as an empty value, so the key is still
                    // present.
                    builder["User ID"] = Username ?? string.Empty;
                    builder["Password"] = Password ?? string.Empty;
                }
                else
                {
                    builder["Integrated Security"] = "SSPI";
                }
                // The string is rebuilt on each read, so later property changes show up.
                return builder.ConnectionString;
            }
        }
    }
}
