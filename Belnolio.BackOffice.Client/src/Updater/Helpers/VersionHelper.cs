namespace Belnolio.BackOffice.Client.Updater.Helpers
{
    using Belnolio.BackOffice.Shared.Models;

    /// <summary>
    /// The version helper.
    /// </summary>
    public static class VersionHelper
    {
        /// <summary>
        /// The try parse.
        /// </summary>
        /// <param name="versionData">
        /// The version data.
        /// </param>
        /// <param name="versionNumber">
        /// The versionNumber.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool TryParse(string[] versionData, out Version versionNumber)
        {
            var result = new Version();

            // Needs at least four parts, and elements after the fourth are ignored. A null array
            // throws here.
            if(versionData.Length < 4)
            {
                versionNumber = null;
                return false;
            }
            
            // All four parts must parse as integers or the whole parse fails. For example,
            // {"1","2","3","4"} yields Major 1, Minor 2, Patch 3.
            if (int.TryParse(versionData[0], out var major) && int.TryParse(versionData[1], out var minor) && int.TryParse(versionData[2], out var patch) && int.TryParse(versionData[3], out var build))
            {
                result.Major = major;
                result.Minor = minor;
                result.Patch = patch;

                versionNumber = result;
                return true;
            }

            versionNumber = null;
            return false;
        }
    }
}
