using System.IO;
using System.Reflection;

namespace BELNOLIO.Helpers
{
    /// <summary>
    /// Uppgifter om programfilen (FraktExport.exe): filnamn, mapp, titel och version.
    /// </summary>
    public static class AssemblyInfo
    {
        private static Assembly ExeAssembly
        {
            get { return typeof(AssemblyInfo).Assembly; }
        }

        /// <summary>
        /// Programfilens namn utan mapp.
        /// </summary>
        public static string ExeName
        {
            get { return Path.GetFileName(ExeAssembly.Location); }
        }

        /// <summary>
        /// Mappen programfilen ligger i.
        /// </summary>
        public static string ExeDirectory
        {
            get { return Path.GetDirectoryName(ExeAssembly.Location); }
        }

        /// <summary>
        /// AssemblyTitle, eller programfilens namn utan filändelse om titel saknas.
        /// </summary>
        public static string Title
        {
            get
            {
                var attribute = (AssemblyTitleAttribute)ExeAssembly.GetCustomAttribute(typeof(AssemblyTitleAttribute));
                if (attribute != null && attribute.Title != string.Empty)
                    return attribute.Title;
                return Path.GetFileNameWithoutExtension(ExeName);
            }
        }

        /// <summary>
        /// Hela versionen, major.minor.build.revision.
        /// </summary>
        public static string Version
        {
            get { return ExeAssembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// Versionen som major.minor.
        /// </summary>
        public static string VersionShort
        {
            get { return ExeAssembly.GetName().Version.ToString(2); }
        }
    }
}
