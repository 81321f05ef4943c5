/*
 * Maps the application's data files and folders to fixed names and builds full file paths for
 * them. GetCompleteFilePath asks Globals.Instance for a common data directory keyed by the static
 * Instance string, appends the name from GetFilename and logs the result. The public path
 * properties are thin wrappers over it. Every path property except LogFile recomputes its path on
 * each read, so changing Instance redirects them. LogFile keeps the path from its first successful
 * read.
 */
using System;

namespace Fraktexport
{
    using log = Fraktexport.Controllers.LogController;

    public class Defs
    {
        /// <summary>
        /// Members without explicit values number from 0 to 7. ShipmentTemplates is pinned to 9, so
        /// PrintQueueItems is 10 and no member has the value 8.
        /// </summary>
        internal enum ApplicationFiles
        {
            Settings,
            SpeditorMapping,
            LogFile,
            LogTradeSpeditorPackages,
            LogtradeDispatchers,
            MultiCompanies,
            CustomSpeditorPackages,
            UserSpecificSpeditorCodes,
            ShipmentTemplates = 9,
            PrintQueueItems
        }

        /// <summary>
        /// Numbering starts at 1, so default(ApplicationFolders), which is 0, matches no member and
        /// makes GetFolderName throw.
        /// </summary>
        public enum ApplicationFolders
        {
            Logs = 1,
            Tmp = 2
        }


        public const string AppID = "se.belnolio.fraktexport";

        /// <summary>
        /// Passed to Globals.Instance.GetCommonDataDir to choose the data directory. It must be set
        /// before the first read of LogFile, because that property caches its result.
        /// </summary>
        public static string Instance { get; set; } = string.Empty;
        private const string FilenameSpeditorMapping = "SpeditorMapping.xml";
        private const string FilenameSettings = "FraktExport.xml";
        private const string FilenameLogFile = "Log.txt";
        private const string FilenameLogTradeSpeditorPackageCodes = "SpeditorPackages.xml";
        private const string FilenameLogtradeDispatchers = "LogtradeDispatchers.xml";
        private const string FilenameMultiCompanies = "MultiCompanies.xml";
        private const string FilenameCustomSpeditorPackages = "CustomSpeditorPackages.xml";
        private const string FilenameUserSpecificSpeditorCodes = "UserSpecificSpeditorCodes.xml";
        private const string FilenameShipmentTemplates = "ShipmentTemplates";
        private const string FilenamePrintQueueItems = "PrintQueueItems.config";
        public static readonly string SetupFilename = "Setup.xml";

        public const string DefaultLogFilename = FilenameLogFile;
        public const string LogsFolder = "Logs";
        public const string AppFolderTmp = "Tmp";

        public static readonly string LicenseKeyMultipleCompanies = "MultipleCompanies";

        /// <summary>
        /// The default case is reached only by a value cast from a number with no member, such as
        /// (ApplicationFiles)8, and it throws.
        /// </summary>
        private static string GetFilename(ApplicationFiles file)
        {
            switch (file)
            {
                case ApplicationFiles.LogFile:
                    return FilenameLogFile;
                case ApplicationFiles.Settings:
                    return FilenameSettings;
                case ApplicationFiles.SpeditorMapping:
                    return FilenameSpeditorMapping;
                case ApplicationFiles.LogtradeDispatchers:
                    return FilenameLogtradeDispatchers;
                case ApplicationFiles.LogTradeSpeditorPackages:
                    return FilenameLogTradeSpeditorPackageCodes;
                case ApplicationFiles.MultiCompanies:
                    return FilenameMultiCompanies;
                case ApplicationFiles.CustomSpeditorPackages:
                    return FilenameCustomSpeditorPackages;
                case ApplicationFiles.UserSpecificSpeditorCodes:
                    return FilenameUserSpecificSpeditorCodes;
                case ApplicationFiles.ShipmentTemplates:
                    return FilenameShipmentTemplates;
                case ApplicationFiles.PrintQueueItems:
                    return FilenamePrintQueueItems;
                default: throw new Exception("GetFilename:: File not implemented: " + file.ToString());
            }
        }

        public static string GetFolderName(ApplicationFolders folder)
        {
            switch (folder)
            {
                case ApplicationFolders.Logs:
                    return LogsFolder;
                case ApplicationFolders.Tmp:
                    return AppFolderTmp;
                default: throw new NotImplementedException("GetFolderName not implemented for " + folder.ToString());
            }
        }

        /// <summary>
        /// Builds the path on every call and logs it at debug level, so each read of a path
        /// property adds a debug log line.
        /// </summary>
        internal static string GetCompleteFilePath(ApplicationFiles file)
        {
            string path = Globals.Instance.GetCommonDataDir(Instance);
            path = System.IO.Path.Combine(path, GetFilename(file));
            log.Log.Debug($"File: {file.ToString()}, {path}");
            return path;
        }

        public static string SpeditorMappingFile => GetCompleteFilePath(ApplicationFiles.SpeditorMapping);

        /// <summary>
        /// An empty string means the log path has not been computed yet.
        /// </summary>
        private static string logfilename = string.Empty;

        public static string LogFile
        {
            get
            {
                // After the first read the path is fixed, even if Instance changes later. If
                // GetCompleteFilePath throws, nothing is cached and the next read tries again.
                if (logfilename == string.Empty)
                {
                    logfilename = GetCompleteFilePath(ApplicationFiles.LogFile);
                }
                return logfilename;
            }
        }

        public static string LogTradeSpeditorPackageCodesFile
        {
            get
            {
                return GetCompleteFilePath(ApplicationFiles.LogTradeSpeditorPackages);
            }
        }

        public static string LogTradeDispatchersFile => GetCompleteFilePath(ApplicationFiles.LogtradeDispatchers);

        public static string MultiCompaniesFile => GetCompleteFilePath(ApplicationFiles.MultiCompanies);

        public static string CustomSpeditorPackageCodesFile => GetCompleteFilePath(ApplicationFiles.CustomSpeditorPackages);

        public static string UserDefinedSpeditorCodesFile => GetCompleteFilePath(ApplicationFiles.UserSpecificSpeditorCodes);

        public static string SettingsFilename => GetCompleteFilePath(ApplicationFiles.Settings);

        public static string ShipmentTemplatesFilename => GetCompleteFilePath(ApplicationFiles.ShipmentTemplates);

        public static string PrintQueueItemsFilename => GetCompleteFilePath(ApplicationFiles.PrintQueueItems);

    }
}
