/*
 * Builds the file-system paths the program works with: application folders under the common data
 * directory, the assembly's own folder, and export and import subfolders under a process-wide work
 * folder. The work folder is a static string that starts empty and changes only through
 * SetWorkFolder. It must therefore be set before the export and import path methods,
 * CreateProfileFileStructure or MoveToFolder are used; otherwise their paths begin with a
 * backslash and resolve against the current drive's root. Each MoveToFolder overload resolves its
 * target through those path methods, removes any same-named file there and then moves the file.
 */
using System;
using System.IO;
using System.Reflection;
using Fraktexport.Controllers;

namespace Fraktexport.Helpers
{
    public class FilesystemHelper
    {
        /// <summary>
        /// Shared by every caller in the process; it is read through GetWorkFolder and replaced by
        /// SetWorkFolder.
        /// </summary>
        static string workfolder = string.Empty;

        public enum ExportWorkFolders
        {
            Skickat, Felaktiga, Skickas, Omvandlas, Omvandlade, EjSkickat,Obehandlade
        };
        public enum ImportWorkFolders
        {
            Behandlade,Felaktiga,Hamtas,Obehandlade,Omvandlade, Aborted
        };

        /// <summary>
        /// Yields Log.txt inside the Logs application folder, so the result depends on the common
        /// data directory and the Logs folder name.
        /// </summary>
        public static string GetDefaultLogFilename()
        {
            string logfolder = GetApplicationFolder(Defs.ApplicationFolders.Logs);
            string logfile = "Log.txt";
            return Path.Combine(logfolder, logfile);

        }

        /// <summary>
        /// Logs and Tmp both resolve to a subfolder, named by Defs.GetFolderName, of the common
        /// data directory; any other value throws NotImplementedException.
        /// </summary>
        internal static string GetApplicationFolder(Defs.ApplicationFolders folder)
        {
            string appfolder = string.Empty;

            switch (folder)
            {
                case Defs.ApplicationFolders.Logs:
                    appfolder = Defs.GetFolderName(folder);
                    return Path.Combine(Globals.Instance.GetCommonDataDir(string.Empty), appfolder);
                case Defs.ApplicationFolders.Tmp:
                    appfolder = Defs.GetFolderName(folder);
                    return Path.Combine(Globals.Instance.GetCommonDataDir(string.Empty), appfolder);

                default:
                    throw new NotImplementedException("GetApplicationFolder is not implemented for " + folder.ToString());
            }

        }

        public static string GetExecutingFolder()
        {
            // CodeBase is a URI rather than a plain path, so LocalPath turns it into a file-system
            // path before the directory part is taken.
            Uri uriCodeBase = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            //Getting DLL full path
            return Path.GetDirectoryName(uriCodeBase.LocalPath);
        }

        public static string GetWorkFolder()
        {
            return workfolder;
        }
        /// <summary>
        /// The change is logged before it takes effect; later path lookups use the new root, but
        /// paths returned earlier keep the old one.
        /// </summary>
        public static void SetWorkFolder(string folder)
        {
            LogController.Instance.AddEventDebug("SetWorkFolder","Changes workfolder to: "+folder);
            workfolder = folder;
        }

        /// <summary>
        /// Appends a fixed suffix to the work folder, e.g. work folder C:\Frakt with Skickat gives
        /// C:\Frakt\export\skickat, and EjSkickat maps to ej_skickade. Every named value has a
        /// case, so only a value cast from an out-of-range integer reaches the default and throws.
        /// </summary>
        public static string GetExportFolder(ExportWorkFolders wf)
        {
            string workroot = GetWorkFolder();

            switch (wf)
            {
                case ExportWorkFolders.Felaktiga:
                    return workroot + @"\export\felaktiga";
                case ExportWorkFolders.Obehandlade:
                    return workroot + @"\export\obehandlade";
                case ExportWorkFolders.Omvandlade:
                    return workroot + @"\export\omvandlade";
                case ExportWorkFolders.Omvandlas:
                    return workroot + @"\export\omvandlas";
                case ExportWorkFolders.Skickas:
                    return workroot + @"\export\skickas";
                case ExportWorkFolders.Skickat:
                    return workroot + @"\export\skickat";
                case ExportWorkFolders.EjSkickat:
                    return workroot + @"\export\ej_skickade";

                default:
                    throw new Exception("Not yet implemented folder:  " + wf.ToString());

            }
        }

        /// <summary>
        /// Uses the same scheme under \import, where Aborted maps to the folder avbrutna. Every
        /// named value has a case, so only an out-of-range cast value reaches the default and
        /// throws.
        /// </summary>
        public static string GetImportFolder(ImportWorkFolders wf)
        {
            string workroot = GetWorkFolder();

            switch (wf)
            {
                case ImportWorkFolders.Behandlade:
                    return workroot + @"\import\behandlade";
                case ImportWorkFolders.Felaktiga:
                    return workroot + @"\import\felaktiga";
                case ImportWorkFolders.Hamtas:
                    return workroot + @"\import\hamtas";

                case ImportWorkFolders.Obehandlade:
                    return workroot + @"\import\obehandlade";
                case ImportWorkFolders.Omvandlade:
                    return workroot + @"\import\omvandlade";
                case ImportWorkFolders.Aborted:
                    return workroot + @"\import\avbrutna";



                default:
                    throw new Exception("Not yet implemented folder:  " + wf.ToString());

            }
        }
        /// <summary>
        /// Creates the import root and its six import subfolders when they are missing; no export
        /// folders are created here. The local variable shadows the static field but holds the same
        /// value.
        /// </summary>
        public static void CreateProfileFileStructure()
        {
            string workfolder = GetWorkFolder();
            //create import-files structure
            string[] folders = new string[] { workfolder + @"\import",
                GetImportFolder(ImportWorkFolders.Behandlade),
                GetImportFolder(ImportWorkFolders.Felaktiga),
                GetImportFolder(ImportWorkFolders.Hamtas),
                GetImportFolder(ImportWorkFolders.Obehandlade),
                GetImportFolder(ImportWorkFolders.Omvandlade),
                GetImportFolder(ImportWorkFolders.Aborted)
            };

            foreach (string item in folders)
            {
                if (!Directory.Exists(item))
                {
                    Directory.CreateDirectory(item);
                }
            }
        }



        /// <summary>
        /// Moves the file into the chosen export folder under its own file name. An existing file
        /// of that name is deleted first because File.Move throws when the destination exists. Any
        /// failure is logged and rethrown with its original stack trace, and a failure after the
        /// delete leaves the old target gone.
        /// </summary>
        public static void MoveToFolder(string filetosend, ExportWorkFolders topath)
        {
            try
            {
                string target = GetExportFolder(topath);
                target = target + @"\" + Path.GetFileName(filetosend);
                if (File.Exists(target))
                {
                    File.Delete(target);
                }
                File.Move(filetosend, target);
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("MoveToFolder", ex);
                throw;
            }
        }

        /// <summary>
        /// Import counterpart of the export overload, with the same delete-then-move order plus
        /// debug log lines for the move and for any deletion.
        /// </summary>
        public static void MoveToFolder(string filetosend, ImportWorkFolders topath)
        {
            try
            {
                string target = GetImportFolder(topath);
                target = target + @"\" + Path.GetFileName(filetosend);
                LogController.Log.Debug($"Flyttar fil {filetosend:s} till {target:s}");

                if (File.Exists(target))
                {
                    LogController.Log.Debug($"Tar bort fil {target:s}");
                    File.Delete(target);
                }
                File.Move(filetosend, target);
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("MoveToFolder", ex);
                throw;
            }
        }
    }
}
