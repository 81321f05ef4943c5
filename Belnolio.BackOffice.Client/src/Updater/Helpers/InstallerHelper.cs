namespace Belnolio.BackOffice.Client.Updater.Helpers
{
    using System.Diagnostics;

    /// <summary>
    /// The installer helper.
    /// </summary>
    public class InstallerHelper
    {
        /// <summary>
        /// The install new version.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        public void InstallNewVersion(string path)
        {
            // Disposing the Process releases only its handle. The installer keeps running and is
            // not awaited.
            using (Process process = new Process())
            {
                process.StartInfo = new ProcessStartInfo(path)
                {
                    WindowStyle = ProcessWindowStyle.Normal
                };
                process.Start();
            }
        }
    }
}
