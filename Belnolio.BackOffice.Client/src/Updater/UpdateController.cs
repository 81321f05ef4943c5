/*
 * Checks a remote service for a newer client release, downloads its file into a temporary work
 * folder, and reports the installed version back. SearchForUpdate must run first and return a
 * result, because it stores the DownloadUri that FetchUpdate reads to name and fetch the file.
 * GetWorkFolder supplies the folder passed to FetchUpdate, which records the saved path in
 * FoundFiles. Instance lazily creates one shared controller, but the public constructor also
 * allows separate controllers, each with its own state.
 */
namespace Belnolio.BackOffice.Client.Updater
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using Belnolio.BackOffice.Client.Updater.Client;
    using Belnolio.BackOffice.Client.Updater.Helpers;
    using Belnolio.BackOffice.Shared.Models;

    public class UpdateController
    {
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static UpdateController _instance;

        public UpdateController()
        {
            // AppFolder starts as the directory that holds the executing assembly.
            this.AppFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Set by SearchForUpdate whenever the service returns a version, even when no update is
        /// reported; FetchUpdate depends on it.
        /// </summary>
        private string DownloadUri { get; set; }

        public string AppFolder { get; set; }

        public string AppDataFolder { get; set; }

        /// <summary>
        /// After FetchUpdate this holds one path, set before the download starts, so it names the
        /// file even if the download then fails.
        /// </summary>
        public string[] FoundFiles { get; set; }

        public static UpdateController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UpdateController();
                }

                return _instance;
            }
        }

        public async Task<bool> SearchForUpdate(LatestClientVersionRequest latestClientVersionRequest, string baseUrl = "https://external.vendor.example")
        {
            var currentVersion = latestClientVersionRequest.Version;
            var client = new ClientUpdaterHttpClient();
            var latestClientVersion = await client.GetLatestClientVersion(latestClientVersionRequest.ApplicationName, baseUrl).ConfigureAwait(false);

            // Could not fetch latest version
            if (latestClientVersion == null)
            {
                // A null answer is reported as no update rather than as an error.
                return false;
            }

            this.DownloadUri = latestClientVersion.DownloadUrl;

            // Splits on literal dots, so "2.4.1" gives ["2","4","1"]; turning the parts into
            // numbers is left to VersionHelper.TryParse.
            var dotSplitter = new Regex(@"\.");
            var versionString = latestClientVersion.Version;
            var versionArray = dotSplitter.Split(versionString);
            if (!VersionHelper.TryParse(versionArray, out Belnolio.BackOffice.Shared.Models.Version newVersion))
            {
                throw new Exception("Version number is invalid and could not be parsed");
            }

            // Stepwise compare
            if (currentVersion.Major > newVersion.Major)
            {
                return false;
            }
            else if (currentVersion.Major < newVersion.Major)
            {
                return true;
            }

            // Same major
            if (currentVersion.Minor > newVersion.Minor)
            {
                return false;
            }
            else if (currentVersion.Minor < newVersion.Minor)
            {
                return true;
            }

            // Same major and minor, compare patch
            if (currentVersion.Patch < newVersion.Patch)
            {
                // An equal patch falls through to false. Against a current 2.4.1, a new 2.4.1
                // returns false, 2.4.3 returns true here, and 3.0.0 returns true at the major
                // step.
                return true;
            }

            // Current is higher than or equal to new
            return false;
        }

        public async Task UpdateClientVersionInBackOffice(LatestClientVersionRequest latestClientVersionRequest, string organizationNumber, Guid secret, string baseUrl = "https://external.vendor.example")
        {
            var client = new ClientUpdaterHttpClient();
            // The request, organization number and secret go to the HTTP client unchanged.
            await client.UpdateClientVersionInBackOffice(latestClientVersionRequest, organizationNumber, secret, baseUrl).ConfigureAwait(false);
        }

        public async Task FetchUpdate(string tempfolder)
        {
            // Get the part of the uri after the last slash
            var newVersionFilename = Path.GetFileName(this.DownloadUri);
            // A download URL ending in /setup.exe with tempfolder /tmp/app gives
            // /tmp/app/setup.exe.
            newVersionFilename = Path.Combine(tempfolder, newVersionFilename);

            this.FoundFiles = new string[] { newVersionFilename };

            try
            {
                var client = new ClientUpdaterHttpClient();
                var fileStream = await client.DownloadFile(this.DownloadUri).ConfigureAwait(false);
                if (fileStream == null)
                {
                    // A null stream is treated as a failed download.
                    throw new Exception("Could not download the new versions executable");
                }

                // Both streams are disposed after the copy, and File.Create overwrites any
                // existing file of that name.
                using (var source = fileStream)
                using (var localStream = File.Create(newVersionFilename))
                {
                    await source.CopyToAsync(localStream);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetWorkFolder(string appId, bool ensureEmpty)
        {
            var tempfolder = Path.GetTempPath();
            // The folder is the system temp path plus appId, so the same appId always maps to the
            // same folder.
            tempfolder = Path.Combine(tempfolder, appId);

            if (ensureEmpty && Directory.Exists(tempfolder))
            {
                try
                {
                    // The recursive delete removes all contents; failures are swallowed, so a
                    // partly cleared folder can still be returned.
                    Directory.Delete(tempfolder, true);
                }
                catch (Exception)
                {
                    // Do nothing here, some files may not be available and thus may throw an exception
                }
            }
            
            // This runs after any delete attempt, so the returned folder exists whether it was
            // deleted, never existed, or was kept.
            if (!Directory.Exists(tempfolder))
            {
                Directory.CreateDirectory(tempfolder);
            }

            return tempfolder;
        }
    }
}
