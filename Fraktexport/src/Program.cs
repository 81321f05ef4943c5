using Fraktexport.Controllers;
using Fraktexport.Helpers;
using Fraktexport.Models;
using System;
using System.IO;
using System.IO.Pipes;
using System.Windows.Forms;

namespace Fraktexport
{
    static class Program
    {
        /// <summary>
        /// Starts FraktExport. When another FraktExport already listens on the pipe, this start
        /// only hands its command line to that one and ends.
        /// </summary>
        [STAThread]
        static int Main()
        {
            string[] args = Environment.GetCommandLineArgs();

            // The profile picks the data folder, so it is set before any path (the log file
            // included) is read.
            Defs.Instance = CommandLineParams.CheckForProfileName(args);
            log4net.GlobalContext.Properties["LogFile"] = Defs.LogFile;
            LogController.Init();

            AssemblyLocator.Init();
            // The locator looks in the paths of the profile settings, which FormMain's constructor
            // may already need.
            Globals.Load();

            if (GeneralAppSettings.Instance.PipesEnabled && SendToRunningInstance(args))
            {
                return 0;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CommandLineParams cmd = CommandLineParams.Parse(args);
            bool nogui = cmd != null && cmd.DisableGui;

            FormMain main;
            try
            {
                main = FormMain.Instance;
            }
            catch (Exception ex)
            {
                LogController.Log.Error("Kunde inte starta FraktExport", ex);
                if (!nogui)
                {
                    MessageBox.Show(ex.Message, "FraktExport", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return 1;
            }

            // /nogui: the window is created and loaded (Load queues the command line), but is
            // never seen.
            if (nogui)
            {
                main.ShowInTaskbar = false;
                main.WindowState = FormWindowState.Minimized;
                main.Shown += (s, e) => main.Hide();
            }

            Application.Run(main);
            return 0;
        }

        /// <summary>
        /// Sends the whole command line, one argument a line, to the FraktExport listening on
        /// FormMain.PipeName. False when none listens.
        /// </summary>
        internal static bool SendToRunningInstance(string[] args)
        {
            try
            {
                using (var client = new NamedPipeClientStream(".", FormMain.PipeName, PipeDirection.Out))
                {
                    client.Connect(500);
                    using (var writer = new StreamWriter(client))
                    {
                        foreach (string arg in args)
                        {
                            writer.WriteLine(arg);
                        }
                    }
                }
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
