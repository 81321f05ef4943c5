using FELib;
using Fraktexport.Properties;

namespace Fraktexport.Models
{
    /// <summary>
    /// Settings of the program itself rather than of a profile. They are read before any data path
    /// is built, so they come from the program's own settings (app.config and the user settings
    /// file, saved through Properties.Settings.Default.Save()), not from the profile folder.
    /// </summary>
    public class GeneralAppSettings
    {
        private static GeneralAppSettings instance;

        public static GeneralAppSettings Instance
        {
            get
            {
                if (instance == null)
                    instance = new GeneralAppSettings();
                return instance;
            }
        }

        /// <summary>
        /// Folder for the profiles' data files; empty means the common application data folder.
        /// </summary>
        public string DataPath
        {
            get { return Settings.Default.DataPath; }
            set { Settings.Default.DataPath = value; }
        }

        /// <summary>
        /// When on, the program listens on a named pipe and a second start hands its command line
        /// to the running program.
        /// </summary>
        public bool PipesEnabled
        {
            get { return Settings.Default.PipesEnabled; }
            set { Settings.Default.PipesEnabled = value; }
        }

        /// <summary>
        /// Writes the SOAP requests and responses to LogTrade to the log.
        /// </summary>
        public bool SoapLoggingEnabled
        {
            get { return Settings.Default.SoapLoggingEnabled; }
            set { Settings.Default.SoapLoggingEnabled = value; }
        }

        /// <summary>
        /// The application id sent to LogTrade with every call.
        /// </summary>
        public string LogTradeDistrApplicationID
        {
            get { return Settings.Default.LogTradeDistrApplicationID; }
            set { Settings.Default.LogTradeDistrApplicationID = value; }
        }

        /// <summary>
        /// Address of LogTrade's distribution web service.
        /// </summary>
        public string LogTradeDistrURL
        {
            get { return Settings.Default.LogTradeDistrURL; }
            set { Settings.Default.LogTradeDistrURL = value; }
        }

        /// <summary>
        /// Address of LogTrade's control tower (shipment tracking).
        /// </summary>
        public string LogTradeControlTowerURL
        {
            get { return Settings.Default.LogTradeControlTowerURL; }
            set { Settings.Default.LogTradeControlTowerURL = value; }
        }

        /// <summary>
        /// The last choices of the order search; null until the search has been saved once.
        /// </summary>
        public SearchOrderSettings SearchOrderSettings
        {
            get { return Settings.Default.SearchOrderSettings; }
            set { Settings.Default.SearchOrderSettings = value; }
        }
    }
}
