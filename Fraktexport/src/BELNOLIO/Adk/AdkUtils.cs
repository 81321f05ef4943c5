namespace BELNOLIO.Adk
{
    using System;
    using AdkNet4Wrapper;
    using BELNOLIO.Helpers.ODBC;
    using Microsoft.Win32;

    /// <summary>
    /// One session with a company through the ADK, plus the company's SQL helper and the entries
    /// of the integration menu. Dispose closes the session.
    /// </summary>
    public class AdkUtils : IDisposable
    {
        private const string IntegrationKey = @"Software\Visma\Integration";

        private static SqlSettings defaultSqlSettings;

        public AdkUtils(SqlSettings sqlSettings)
        {
            if (sqlSettings != null)
                defaultSqlSettings = sqlSettings;
        }

        public bool IsConnected { get; private set; }

        public string CompanyPath { get; private set; }

        /// <summary>
        /// Opens the company; a company already open in this session is closed first.
        /// </summary>
        public void ConnectAdk(string commonFilesPath, string companyPath, string user, string password)
        {
            DisconnectAdk();
            var error = Api.AdkOpen(commonFilesPath, companyPath, user, password);
            if (error.lRc != 0)
                throw new Exception(string.Format("Kunde inte öppna företaget {0}: {1}", companyPath,
                    Api.AdkGetErrorText(error, Api.ADK_ERROR_TEXT_TYPE.ADKERROR_ERROR_TEXT)));
            IsConnected = true;
            CompanyPath = companyPath;
        }

        public void DisconnectAdk()
        {
            if (!IsConnected)
                return;
            Api.AdkClose();
            IsConnected = false;
            CompanyPath = null;
        }

        public void Dispose()
        {
            DisconnectAdk();
        }

        /// <summary>
        /// Sets the SQL database that GetSQLHelper connects to.
        /// </summary>
        public static void InitDefaultSQLHelper(string companyPath, IntegrationSqlAuthModes authMode, string user, string password)
        {
            defaultSqlSettings = SqlSettings.ForCompany(companyPath, authMode, user, password);
        }

        /// <summary>
        /// A helper on the default SQL database, with its connection opened at once when asked.
        /// </summary>
        public static ODBCHelper GetSQLHelper(bool openConnection)
        {
            if (defaultSqlSettings == null)
                throw new InvalidOperationException("SQL-anslutningen är inte inställd (InitDefaultSQLHelper).");
            var helper = new ODBCHelper(defaultSqlSettings.ConnectionString);
            if (openConnection)
                helper.Open();
            return helper;
        }

        /// <summary>
        /// Writes one entry of the integration menu under the integration key of the registry, for
        /// the current user or, with allUsers, for the machine.
        /// </summary>
        public static void InstallVismaIntegrationKey(string appName, string subMenu, string exePath, string parameters,
            string title, string moduleId, int menuItemId, bool allUsers)
        {
            var root = allUsers ? Registry.LocalMachine : Registry.CurrentUser;
            string path = string.Format(@"{0}\{1}\{2}\{3}", IntegrationKey, appName, moduleId, menuItemId);
            using (var key = root.CreateSubKey(path))
            {
                if (key == null)
                    throw new Exception("Kunde inte skapa registernyckeln " + path);
                key.SetValue("SubMenu", subMenu ?? string.Empty);
                key.SetValue("ExePath", exePath ?? string.Empty);
                key.SetValue("Params", parameters ?? string.Empty);
                key.SetValue("Title", title ?? string.Empty);
                key.SetValue("ModuleId", moduleId ?? string.Empty);
                key.SetValue("MenuItemId", menuItemId, RegistryValueKind.DWord);
            }
        }
    }
}
