/*
 * Runs the application's main docking window. The constructor starts an optional named-pipe server
 * thread, migrates and checks the licence, and may show a registration dialog before the designer
 * layout is built. FormMain_Load then loads global settings, the speditor lists and the dispatcher
 * list, validates the licence again, opens the docked tool windows and queues any order given on
 * the command line through EnqueueFromCommandLine. Static lazy properties keep one instance of
 * each child window and rebuild it after disposal, while static fields share the ADK connection
 * and speditor lists with the rest of the program. A tray icon appears only when an update check
 * finds a newer version. Closing saves docking and window state, stops the pipe thread and
 * releases the ADK connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using System.Reflection;
using Fraktexport.DataTypes;
using System.Diagnostics;
using Fraktexport.Controllers;
using Fraktexport.utils;
using System.Drawing.Printing;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Management;
using Fraktexport.Dialogs;
using Fraktexport.Helpers;
using Fraktexport.Properties;
using Fraktexport.gui.helpers;
using Fraktexport.Models;
using System.IO.Pipes;
using EvdeVel.BackOffice;
using EvdeVel.Helpers;
using EvdeVel.Models;
using BELNOLIO.Adk;
using Belnolio.BackOffice.Client.Updater;
using Belnolio.BackOffice.Client.Updater.Helpers;
using Belnolio.BackOffice.Shared.Models.License;
using BELNOLIO.Helpers;
using Belnolio.BackOffice.Client.Features.License.Models;
using Belnolio.BackOffice.Client.Updater.Client;

namespace Fraktexport
{
    /// <summary>
    /// MainFrom.
    /// </summary>
    public class FormMain : Form
    {
        private const int BALLOON_TIP_TIMEOUT = 120; // Timeout to balloon tip in seconds

        #region Tray icon stuff
        /// <summary>
        /// Wires the tray menu and decides whether to check for updates at startup. Only the check
        /// item starts enabled; checkForAppUpdatesMenuItemToolStripMenuItem_Click enables the
        /// download item when it finds an update. The icon stays hidden here and is made visible
        /// only by that method.
        /// </summary>
        private void PrepareTrayIcon()
        {
            TrayIcon.Text = "FraktExport";
            TrayIcon.Visible = false;

            this.TrayMenuCheckForUpdateItem.Click += this.checkForAppUpdatesMenuItemToolStripMenuItem_Click;
            this.TrayMenuDownloadItem.Click += AppUpdateBalloonClicked;
            this.TrayMenuInstallUpdateItem.Click += InstallUpdateBalloonclicked;
            this.TrayMenuCloseAppItem.Click += CloseAppClicked;

            this.TrayMenuCheckForUpdateItem.Enabled = true;
            this.TrayMenuDownloadItem.Enabled = false;
            this.TrayMenuInstallUpdateItem.Enabled = false;

            // A stored check time is honoured for 12 hours. For example, a last check at 08:00 and
            // a start at 21:00 gives 20:00 < 21:00, so a check runs and the new time is saved.
            // With no stored time the clock is only stamped, so the first automatic check comes on
            // a start at least 12 hours later.
            if (Globals.Settings.LastWebUpdateCheck != null)
            {
                if (Globals.Settings.LastWebUpdateCheck.Value.AddHours(12) < DateTime.Now)
                {
                    checkForAppUpdatesMenuItemToolStripMenuItem_Click(this, new EventArgs());
                    // Set again and saved here because the check method only sets the time in
                    // memory.
                    Globals.Settings.LastWebUpdateCheck = DateTime.Now;
                    Globals.Save();
                }
            }
            else
            {
                Globals.Settings.LastWebUpdateCheck = DateTime.Now;
                Globals.Save();
            }
        }

        /// <summary>
        /// Sets DialogResult to OK and then closes. Closing runs FormMain_FormClosing and
        /// FormMain_FormClosed, which save state, stop the pipe thread and close the ADK
        /// connection.
        /// </summary>
        private void CloseAppClicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Downloads the update into the work folder, starts the installer from the first file
        /// found, then closes the form. The handler first removes itself from BalloonTipClicked so
        /// a second balloon click cannot start another download; the update check attaches it again
        /// when it finds an update.
        /// </summary>
        private void AppUpdateBalloonClicked(object sender, EventArgs e)
        {
            try
            {
                this.TrayIcon.BalloonTipClicked -= AppUpdateBalloonClicked;
                var controller = Belnolio.BackOffice.Client.Updater.UpdateController.Instance;

                var workdir = controller.GetWorkFolder("se.belnolio.fraktexport", true);
                // Task.Run moves the async fetch to the thread pool, and GetResult blocks the UI
                // thread until the fetch ends, which keeps the UI synchronization context out of
                // the awaited call. Exceptions from the fetch come out here and reach the catch
                // below.
                Task.Run(async () => await controller.FetchUpdate(workdir)).GetAwaiter().GetResult();

                // An empty FoundFiles means nothing was fetched, so the form stays open. The
                // balloon handler stays detached until the next found update, but the tray
                // download item still calls this method.
                if (controller.FoundFiles.Length == 0)
                {
                    MessageBox.Show("Det finns inga nedladdade filer så du måste hämta dem först.", "Varning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var helper = new InstallerHelper();
                // Only the first found file is used, even when several were fetched.
                helper.InstallNewVersion(controller.FoundFiles[0]);
                this.Close();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("AppUpdateBalloonClicked(): " + ex.Message);
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Starts the first already fetched file as its own process without fetching again, so it
        /// needs an earlier download. Disposing the Process object at the end of the using block
        /// only releases its handle; the started installer keeps running after this form closes.
        /// </summary>
        private void InstallUpdateBalloonclicked(object sender, EventArgs e)
        {
            try
            {
                this.TrayIcon.BalloonTipClicked -= InstallUpdateBalloonclicked;
                var controller = Belnolio.BackOffice.Client.Updater.UpdateController.Instance;
                if (controller.FoundFiles.Length == 0)
                {
                    MessageBox.Show("Det finns inga nedladdade filer så du måste hämta dem först.", "Varning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                using (var p = new Process())
                {
                    var installerFile = controller.FoundFiles[0];
                    p.StartInfo = new ProcessStartInfo(installerFile);
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    p.Start();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError($"InstallUpdateBalloonclicked(): {ex.Message}", ex);
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Asks the update service whether a newer FraktExport version exists and reports the
        /// running version when organization credentials are stored. When an update is found, it
        /// shows the tray icon with a balloon. All calls block the UI thread under a wait cursor,
        /// which the finally block always restores.
        /// </summary>
        private void checkForAppUpdatesMenuItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                LogController.Instance.NewMessage("Söker efter uppdatering...");
                var fvi = FileVersionInfo.GetVersionInfo(Path.Combine(BELNOLIO.Helpers.AssemblyInfo.ExeDirectory, BELNOLIO.Helpers.AssemblyInfo.ExeName));
                var latestVersionRequest = new Belnolio.BackOffice.Shared.Models.LatestClientVersionRequest()
                {
                    ApplicationName = "FraktExport",
                    Version = new Belnolio.BackOffice.Shared.Models.Version()
                    {
                        Major = fvi.FileMajorPart,
                        Minor = fvi.FileMinorPart,
                        Patch = fvi.FileBuildPart,
                        
                    }
                };

                var client = new ClientUpdaterHttpClient();
               
                // A BackOfficeUrl key in the app settings wins, and a missing key falls back to
                // the fixed address. The report call below repeats the same rule.
                var foundUpdate = Task.Run(async () => await Belnolio.BackOffice.Client.Updater.UpdateController.Instance.SearchForUpdate(latestVersionRequest, System.Configuration.ConfigurationManager.AppSettings["BackOfficeUrl"] ?? "https://backoffice.example")).GetAwaiter().GetResult();

                // Both organization values must be non-blank. new Guid throws FormatException when
                // the secret is not in a GUID format, which skips the rest of the block and shows
                // the message box, so LastWebUpdateCheck is left unchanged in that case.
                if (!string.IsNullOrWhiteSpace(Globals.Settings.OrganizationSecret) && !string.IsNullOrWhiteSpace(Globals.Settings.OrganizationNumber))
                {
                    Task.Run(async () => await Belnolio.BackOffice.Client.Updater.UpdateController.Instance.UpdateClientVersionInBackOffice(latestVersionRequest, Globals.Settings.OrganizationNumber, new Guid(Globals.Settings.OrganizationSecret), System.Configuration.ConfigurationManager.AppSettings["BackOfficeUrl"] ?? "https://backoffice.example")).GetAwaiter().GetResult();
                }

                // Set only in memory. PrepareTrayIcon or the Globals.Save in FormMain_FormClosing
                // writes it to disk.
                Globals.Settings.LastWebUpdateCheck = DateTime.Now;

                if (foundUpdate)
                {
                    LogController.Instance.NewMessage("En uppdatering hittades");
                    this.TrayIcon.Text = BELNOLIO.Helpers.AssemblyInfo.Title + " - Uppdatering finns tillgänglig";

                    this.TrayMenuDownloadItem.Enabled = true;
                    this.TrayIcon.BalloonTipTitle = "Uppdatering tillgänglig";
                    this.TrayIcon.BalloonTipText = "Det finns en ny version tillgänglig.\n\nKlicka här för att hämta och installera den.";
                    this.TrayIcon.BalloonTipIcon = ToolTipIcon.Info;
                    this.TrayIcon.Visible = true;
                    // The download handler is attached only once an update is found, so plain
                    // balloon clicks before that do nothing, and once however often one is found.
                    this.TrayIcon.BalloonTipClicked -= AppUpdateBalloonClicked;
                    this.TrayIcon.BalloonTipClicked += AppUpdateBalloonClicked;
                    this.TrayIcon.ShowBalloonTip(BALLOON_TIP_TIMEOUT);
                }
                else
                {
                    LogController.Instance.NewMessage("Det finns inga nyare uppdateringar");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Gets or sets the license.
        /// </summary>
        /// <value>The license.</value>
        public Belnolio.BackOffice.Shared.Models.License.BackOfficeLicense License { get; set; }
        #endregion Tray icon stuff

        private static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Backing field for Instance. Only the Instance getter assigns it, while the constructor
        /// records itself in AMainForm instead, so a FormMain built with new elsewhere is not what
        /// Instance returns.
        /// </summary>
        private static FormMain instance = null;

        /// <summary>
        /// Singleton.
        /// </summary>
        public static FormMain Instance
        {
            get
            {
                if (instance == null)
                {
                    // Built on first access, which runs the full constructor, including the
                    // licence handling and any registration dialog.
                    instance = new FormMain();
                }
                return instance;
            }
        }

        #region Private Classes

        /// <summary>
        /// Created in the constructor from the licence file. If creating or validating it throws,
        /// the constructor rethrows, so every finished FormMain holds a non-null service here that
        /// FormMain_Load and the registration menu use.
        /// </summary>
        private EvdeVel.BackOffice.BackOfficeLicence licenceservice;

        /// <summary>
        /// Gets the licence service.
        /// </summary>
        public EvdeVel.BackOffice.BackOfficeLicence LicenseRegisterService

        {
            get
            {
                return this.licenceservice;
            }
        }

        #endregion Private Classes

        #region Public members

        /// <summary>
        /// No code in this class assigns a new connection. CloseAdk and CloseVismaConnection
        /// disconnect it, dispose it and set it back to null.
        /// </summary>
        private static AdkUtils adkdatabase = null;

        /// <summary>
        /// Gets or sets the adkdatabase.
        /// </summary>
        /// <value>
        /// The adkdatabase.
        /// </value>
        public static AdkUtils ADK
        {
            get
            {
                return adkdatabase;
            }
            set
            {
                adkdatabase = value;
            }
        }

        public static List<DataTypes.GoodsArticle> GoodsArticles { get; set; } = new List<DataTypes.GoodsArticle>();

        /// <summary>
        /// Filled by LoadSpeditorSettings. It stays null when that method throws before a list is
        /// assigned, for example when reading the mapping file fails.
        /// </summary>
        private static List<DataTypes.SpeditorSetting> speditorsettings;

        /// <summary>
        /// Gets or sets the speditor setting.
        /// </summary>
        /// <value>
        /// The speditor setting.
        /// </value>
        public static List<DataTypes.SpeditorSetting> SpeditorSettings
        {
            get
            {
                return speditorsettings;
            }
            set
            {
                speditorsettings = value;
            }
        }

        /// <summary>
        /// Filled by LoadUserSpecificSpeditorCodes, which always assigns a list. The list is empty
        /// when the file is missing or cannot be read.
        /// </summary>
        private static List<DataTypes.UserSpecifiedSpeditors> userDefinedSpeditors;

        /// <summary>
        /// Gets or sets the user specific speditors.
        /// </summary>
        /// <value>
        /// The user specific speditors.
        /// </value>
        public static List<DataTypes.UserSpecifiedSpeditors> UserSpecificSpeditors
        {
            get
            {
                return userDefinedSpeditors;
            }
            set
            {
                userDefinedSpeditors = value;
            }
        }

        /// <summary>
        /// Load the speditor file if it exists; otherwise use the default settings.
        /// </summary>
        internal static void LoadSpeditorSettings()
        {
            // The list is reset first so a failed read never keeps entries from a previous load.
            try
            {
                Fraktexport.Controllers.LogController.Log.Debug("Laddar speditörsinställningar");
                speditorsettings = null;
                if (File.Exists(Defs.SpeditorMappingFile))
                {
                    speditorsettings = DataTypes.SpeditorSetting.DeserializeFromXML(Defs.SpeditorMappingFile);
                }
                // A missing file or a null result from the deserializer gives a one-entry list
                // built by GetDefaultInstance.
                if (speditorsettings == null)
                {
                    speditorsettings = new List<DataTypes.SpeditorSetting>();
                    speditorsettings.Add(DataTypes.SpeditorSetting.GetDefaultInstance());
                }

                // Lägg alltid till en speditör med koden std
                if (!speditorsettings.Any(w => w.Code.ToLower() == "std"))
                {
                    // The match ignores case, so an existing "STD" or "Std" entry counts and no
                    // second std entry is added.
                    speditorsettings.Add(new DataTypes.SpeditorSetting
                    {
                        Code = "std",
                        DispatcherName = "Standard"
                    });
                }

            }
            catch (Exception ex)
            {
                // Errors are logged at debug level only. The caller sees no exception and may be
                // left with a null or partly built list.
                Fraktexport.Controllers.LogController.Log.Debug("LoadSpeditorSettings", ex);
            }

            if (speditorsettings != null)
            {
                // Sorting runs outside the try and orders by Code with string.CompareTo, which
                // compares using the current culture.
                speditorsettings.Sort((DataTypes.SpeditorSetting p1, DataTypes.SpeditorSetting p2) => { return p1.Code.CompareTo(p2.Code); });
            }
        }

        [Obsolete("UpdateSpeditors", true)]
        private static void UpdateSpeditors()
        {
            if (Globals.Dispatchers == null) return;
            if (speditorsettings == null) return;
        }

        private static void UpdateSpeditorProductCodes()
        {
            if (Globals.Dispatchers == null) return;
            if (speditorsettings == null) return;
        }

        /// <summary>
        /// Reads the user-defined speditor codes from their XML file and sorts them by
        /// SpeditorTitle.
        /// </summary>
        private static void LoadUserSpecificSpeditorCodes()
        {
            try
            {
                userDefinedSpeditors = null;
                if (File.Exists(Defs.UserDefinedSpeditorCodesFile))
                {
                    userDefinedSpeditors = DataTypes.UserSpecifiedSpeditors.DeserializeFromXML(Defs.UserDefinedSpeditorCodesFile);
                }
                if (userDefinedSpeditors == null)
                {
                    userDefinedSpeditors = new List<DataTypes.UserSpecifiedSpeditors>();
                }
            }
            catch (Exception ex)
            {
                Fraktexport.Controllers.LogController.Log.Debug("LoadUserSpecificSpeditorCodes", ex);
            }

            // Covers the case where the try block threw before a list was assigned, so
            // UserSpecificSpeditors is never null after this method.
            if (userDefinedSpeditors == null)
            {
                userDefinedSpeditors = new List<UserSpecifiedSpeditors>();
            }
            // Sorts by SpeditorTitle using the culture-aware string.CompareTo, the same way the
            // speditor settings are sorted by Code.
            userDefinedSpeditors.Sort((UserSpecifiedSpeditors p1, UserSpecifiedSpeditors p2) => { return p1.SpeditorTitle.CompareTo(p2.SpeditorTitle); });

        }
        #endregion Public members

        /// <summary>
        /// Name of pipe.
        /// </summary>
        public static string PipeName
        {
            // Computed on first read and cached in pipename. For user u1, the arguments "/pipename
            // Srv" give "Srvu1", with no separator. Without the switch, or with a blank value
            // after it, the name is "FraktExport_u1". Any exception gives "FraktExport", which is
            // then cached because it is non-empty.
            get
            {
                try
                {

                    if (pipename == string.Empty)
                    {
                        string[] args = Environment.GetCommandLineArgs();
                        var arguments = new List<string>(args);
                        if (arguments.Contains("/pipename"))
                        {
                            // The Contains check only decides whether to scan. The loop takes the
                            // first "/pipename" that has a value after it, so a trailing
                            // "/pipename" with nothing after it is ignored.
                            for (int i = 0; i < args.Length; i++)
                            {
                                if ((args[i] == "/pipename") && (i + 1 < args.Length))
                                {
                                    pipename = args[i + 1] +
                                        SystemInformation.UserName;
                                    break;
                                }
                            }
                        }
                        if (string.IsNullOrWhiteSpace(pipename))
                        {
                            pipename = "FraktExport_" + SystemInformation.UserName;
                        }
                    }
                }
                catch
                {
                    pipename = "FraktExport";
                }
                return pipename;
            }
        }
        private static string pipename = string.Empty;

        /// <summary>
        /// Set true by the constructor and false by KillPipeThread. It is read through
        /// StartNewPipes.
        /// </summary>
        private static bool startnewpipes;

        /// <summary>
        /// Start new pipes.
        /// </summary>
        public static bool StartNewPipes
        {
            get
            {
                return startnewpipes;
            }
        }

        #region Pipe test

        /// <summary>
        /// Pipe Stream.
        /// </summary>
        public static NamedPipeServerStream ServerPipeStream
        {
            get
            {
                return serverpipe;
            }
            set
            {
                serverpipe = value;
            }
        }
        /// <summary>
        /// Cleared in the constructor. KillPipeThread closes and disposes whatever stream is stored
        /// here.
        /// </summary>
        private static NamedPipeServerStream serverpipe = null;

        /// <summary>
        /// Stops the pipe server when the form closes. It clears startnewpipes first, then tries a
        /// client connection to PipeName with a 500 ms limit, then closes the stored server stream
        /// and aborts the thread. Connect throws TimeoutException when no server answers in time.
        /// The empty catch swallows that and every other error, which also skips the remaining
        /// steps.
        /// </summary>
        private void KillPipeThread()
        {
            try
            {
                startnewpipes = false;

                using (var clienttest = new NamedPipeClientStream(PipeName))
                {
                    clienttest.Connect(500);
                }

                if (!Equals(null, ServerPipeStream))
                {
                    ServerPipeStream.Close();
                    ServerPipeStream.Dispose();
                }
                serverthread.Abort();
            }
            catch { }
        }

        /// <summary>
        /// Created by StartPipe only when GeneralAppSettings.Instance.PipesEnabled is true;
        /// otherwise it stays null.
        /// </summary>
        private Thread serverthread;
        #endregion Pipe test
        /// <summary>
        /// The lazy window properties below share one pattern: a null or disposed window is
        /// replaced by a new one on access. A child window the user closed and disposed is
        /// therefore rebuilt the next time it is requested.
        /// </summary>
        private static FormSearchOrder frmSearchOrder = null;

        /// <summary>
        /// Order search window.
        /// </summary>
        public static FormSearchOrder FrmSokOrder
        {
            get
            {
                if ((frmSearchOrder == null) || (frmSearchOrder.IsDisposed))
                {
                    frmSearchOrder = new FormSearchOrder();
                }
                return frmSearchOrder;
            }
        }

        /// <summary>
        /// Card for the input order.
        /// </summary>
        private static FormMain2 frmPrimary = null;
        private bool appIsWorking;

        /// <summary>
        /// Gets FrmPrimary.
        /// </summary>
        public static FormMain2 FrmPrimary
        {
            get
            {
                if ((frmPrimary == null) || (frmPrimary.IsDisposed))
                {
                    frmPrimary = new FormMain2();
                }
                return frmPrimary;
            }
        }
        private static FormLogtradeMessages frmLogTradeMessages = null;
        /// <summary>
        /// Card for messages from logtrade.
        /// </summary>
        public static FormLogtradeMessages FrmLogtradeMessages
        {
            get
            {
                if ((frmLogTradeMessages == null) || (frmLogTradeMessages.IsDisposed))
                {
                    frmLogTradeMessages = new FormLogtradeMessages();
                }
                return frmLogTradeMessages;
            }
        }
        private static FormLogMessages frmLogMessages = null;
        /// <summary>
        /// Card for the error log.
        /// </summary>
        public static FormLogMessages FrmLogMessages
        {
            get
            {
                if ((frmLogMessages == null) || (frmLogMessages.IsDisposed))
                {
                    frmLogMessages = new FormLogMessages();
                }
                return frmLogMessages;
            }
        }
        private static FormOrderProcessed frmOrderProcessed;
        /// <summary>
        /// Gets or sets FrmOrderProcessed.
        /// </summary>
        public static FormOrderProcessed FrmOrderProcessed
        {
            get
            {
                if ((frmOrderProcessed == null) || (frmOrderProcessed.IsDisposed))
                {
                    frmOrderProcessed = new FormOrderProcessed();
                }
                return frmOrderProcessed;
            }
        }
        private static Fraktexport.Dialogs.FormQueue frmQueue = null;
        /// <summary>
        /// The output queue.
        /// </summary>
        public static Fraktexport.Dialogs.FormQueue FormQueue
        {
            get
            {
                if ((frmQueue == null) || (frmQueue.IsDisposed))
                {
                    frmQueue = new Fraktexport.Dialogs.FormQueue();
                }
                return frmQueue;
            }
        }

        private static Fraktexport.Dialogs.FormErrorQueue frmErrorQueue = null;
        /// <summary>
        /// The error queue.
        /// </summary>
        public static Fraktexport.Dialogs.FormErrorQueue FormErrorQueue
        {
            get
            {
                if ((frmErrorQueue == null) || (frmErrorQueue.IsDisposed))
                {
                    frmErrorQueue = new Fraktexport.Dialogs.FormErrorQueue();
                }
                return frmErrorQueue;
            }
        }

        /// <summary>
        /// Gets or sets whether the application is busy. Disables the GUI while working.
        /// </summary>
        public bool AlreadyWorking
        {
            get
            {
                return appIsWorking;
            }
            // Reading FrmPrimary here creates FormMain2 if needed. settingsToolStripMenuItem
            // exists only after InitializeComponent, which is why the constructor sets this
            // property last.
            set
            {
                FrmPrimary.Enabled = !value;
                settingsToolStripMenuItem.Enabled = !value;
                appIsWorking = value;
            }
        }

        /// <summary>
        /// Results of the validation in FormMain_Load. licenceExpired is set only when that
        /// validation throws in the IsVisma branch.
        /// </summary>
        private static bool licenceOK = false;
        private static bool licenceExpired = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FormMain()
        {
            // Stored before anything else so ShowLogTradeWindow can reach this form while the rest
            // of the constructor runs.
            FormMain.AMainForm = this;
            startnewpipes = true;
            ServerPipeStream = null;
            // The pipe server starts before the licence check, so it runs even when the licence
            // later proves invalid.
            if (GeneralAppSettings.Instance.PipesEnabled)
            {
                StartPipe();
            }

            #region Registrering av program
            // Starts with null values so a failed migration below leaves nothing to copy into the
            // licence.
            MigrationResult migrationResult = new MigrationResult() { Secret = null, OrganizationNumber = null };
            // lets migrate the old license file if it exist
            try {
                var migrationHelper = new MigrationHelper();
                // Migration errors are logged and construction continues with the null result.
                migrationResult = migrationHelper.Execute(Globals.Instance.GetLicenseFile(), BELNOLIO.Helpers.AssemblyInfo.VersionShort);
            } catch (Exception ex) {
                var msg = "Fel uppstod vid migrering av licens: " + ex.Message;
                LogController.Instance.ItemError(msg, ex);
            }
            
            try
            {
                var fvi = FileVersionInfo.GetVersionInfo(Path.Combine(BELNOLIO.Helpers.AssemblyInfo.ExeDirectory, BELNOLIO.Helpers.AssemblyInfo.ExeName));

                // Holds the Caption of the first Win32_OperatingSystem row, or null when WMI
                // returns no row or fails.
                object pcol = null;
                try
                {
                    var searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
                    pcol = searcher.Get().Cast<ManagementObject>().Select(x => x.GetPropertyValue("Caption")).FirstOrDefault();
                }
                catch (Exception wmiex)
                {
                    // No WMI here (e.g. Mono): same as no answer.
                    LogController.Log.Debug("WMI", wmiex);
                }
                // "Unknown" is sent when WMI gives no operating system row.
                string os = (pcol != null) ? pcol.ToString() : "Unknown";

                // Passes the licence file path, the executable's file version and the OS caption
                // to the licence service.
                licenceservice = new EvdeVel.BackOffice.BackOfficeLicence(Globals.Instance.GetLicenseFile(), fvi, os);
                LicenseRegisterService.ApplicationName = "FraktExport";
                LicenseRegisterService.Instances = 1;

                // The registration dialog appears only when the stored licence has neither an
                // organization number nor a secret. A licence with either value skips both the
                // dialog and this validation.
                if (string.IsNullOrWhiteSpace(licenceservice.BackOfficeLicense.OrganizationNumber) && 
                    string.IsNullOrWhiteSpace(licenceservice.BackOfficeLicense.Secret))
                {
                    // lets use the values from the migration process
                    if (migrationResult.OrganizationNumber != null && migrationResult.Secret != null)
                    {
                        // Migrated values are copied only when both are present, so a half result
                        // is ignored.
                        licenceservice.BackOfficeLicense.OrganizationNumber = migrationResult.OrganizationNumber;
                        licenceservice.BackOfficeLicense.Secret = migrationResult.Secret;
                    }

                    // Icon and Location still hold the Form defaults here because
                    // InitializeComponent has not run yet. OnValidLicense is attached only while
                    // the dialog is open, so a licence accepted in the dialog updates the title
                    // and unlocks FormMain2 at once.
                    using (var reg = new EvdeVel.BackOffice.BackOfficeRegistryForm())
                    {
                        reg.Icon = Icon;
                        reg.Lizzie = licenceservice;
                        reg.Lizzie.OnValidLicense += Lizzie_OnValidLicense;
                        reg.StartPosition = FormStartPosition.Manual;
                        reg.Location = this.Location;
                        reg.ShowDialog();
                        reg.Lizzie.OnValidLicense -= Lizzie_OnValidLicense;
                    }

                    // The IsVisma branch validates against the ADK program version; for example,
                    // major 12 and minor 3 give "12.3". ErpSystem.Figurator always uses "0.0.0".
                    // An exception from either call reaches the catch below.
                    if (CurrentErpSystem.IsVisma())
                    {
                        AdkNet4Wrapper.Api.AdkGetProgramVersion(out int versionMajor, out int versionMinor);
                        licenceservice.Validate(ErpSystem.Visma, $"{versionMajor}.{versionMinor}");
                    }
                    else
                    {
                        licenceservice.Validate(ErpSystem.Figurator, "0.0.0");
                    }
                }
            }
            catch (Exception ex)
            {
                var msg = "Fel när licensen hanterades vid uppstart: " + ex.Message;
                LogController.Instance.ItemError(msg, ex);
                // Rethrowing means the form is never built when the licence service cannot be
                // created or validation throws.
                throw new Exception(msg, ex);
            }
            #endregion
            // Designer setup runs after the licence handling, and AlreadyWorking has to follow it.
            InitializeComponent();
            AlreadyWorking = false;

        }

        /// <summary>
        /// Start a new pipe server that client can send data to.
        /// </summary>
        private void StartPipe()
        {
            // The thread is created without IsBackground, so it is a foreground thread that
            // KillPipeThread has to stop at FormClosed. A failure to start is only logged.
            try
            {
                LogController.Log.Debug("Starting pipe");
                Fraktexport.utils.ServerPipe serverPipe = new Fraktexport.utils.ServerPipe();
                serverthread = new Thread(serverPipe.ThreadStartServer);
                serverthread.Start();

            }
            catch (Exception e)
            {
                LogController.Log.Debug("Pipe failed to start", e);
            }
        }

        /// <summary>
        /// Called from FormMain_FormClosed. The ADK connection is closed only in the IsVisma case.
        /// </summary>
        private static void DisposeStaticMembers()
        {
            frmSearchOrder?.Dispose();
            if(CurrentErpSystem.IsVisma())
                CloseAdk();
        }

        /// <summary>
        /// Closes the ADK connection when the current company changes.
        /// </summary>
        public static void OnVismaCompanyPathChange()
        {
            // Subscribed to Globals.OnCurrentCompanyChange in FormMain_Load, and only when
            // IsVismaWithNeedOfRefactor is true.
            CloseAdk();
        }

        /// <summary>
        /// Returns at once when ADK is null, so repeated calls do nothing after the first.
        /// Otherwise the connection is disconnected before it is disposed, and then the field is
        /// cleared.
        /// </summary>
        private static void CloseAdk()
        {
            if (ADK == null)
                return;

            ADK.DisconnectAdk();
            ADK.Dispose();
            ADK = null;
        }

        /// <summary>
        /// Builds the working state in a fixed order: tray icon, window placement, Globals.Load,
        /// Globals.Reset, speditor lists, licence services, dispatcher refresh, licence validation,
        /// docked windows and finally command-line orders. Any exception that reaches the outer
        /// catch is only logged and skips the remaining steps, so the docked windows may never
        /// appear. The wait cursor is always reset in finally.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // version
                this.Text = BELNOLIO.Helpers.AssemblyInfo.Title + " " + BELNOLIO.Helpers.AssemblyInfo.Version;
                Application.UseWaitCursor = true;

                PrepareTrayIcon(); // starting the tray icon.
                // position
                Point pos = Fraktexport.Properties.Settings.Default.WindowLocation;
                // Negative coordinates in the saved setting are ignored, and the designer location
                // is kept.
                if ((pos.X >= 0) && (pos.Y >= 0))
                {
                    this.Location = new Point(pos.X, pos.Y);
                }
                Size wndsz = Fraktexport.Properties.Settings.Default.WindowSize;
                // A saved size of 40 pixels or less on either side is ignored; a stored 0 by 0,
                // for example, keeps the designer size.
                if ((wndsz.Height > 40) && (wndsz.Width > 40))
                {
                    this.Size = new Size(Fraktexport.Properties.Settings.Default.WindowSize.Width, Fraktexport.Properties.Settings.Default.WindowSize.Height);
                }

                // Each of the four loading steps writes to the console and rethrows. A failure in
                // any of them reaches the outer catch, and no docked window is shown.
                try
                {
                    Globals.Load();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Globals :" + ex.Message);
                    throw;
                }

                if (CurrentErpSystem.IsVismaWithNeedOfRefactor())
                    Globals.OnCurrentCompanyChange += OnVismaCompanyPathChange;
                

                try
                {
                    Globals.Reset();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Globals.Reset() :" + ex.Message);
                    throw;
                }
                
                try
                {
                    LoadSpeditorSettings();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("LoadSpeditorSettings :" + ex.Message);
                    throw;
                }

                try
                {
                    LoadUserSpecificSpeditorCodes();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("LoadUserSpecificSpeditorCodes :" + ex.Message);
                    throw;
                }

                // Uses licenceservice from the constructor and runs whether or not the licence is
                // valid.
                this.licenceservice.ConfigureServices();

                // Om senaste uppdatering av listan för LogTrade dispatchers är äldre än en månad så uppdaterar vi listan.
                try
                {
                    // Sets the refresh cutoff one month back. A LastUpdated of 40 days ago is
                    // earlier than the cutoff, so the dispatcher list is fetched again and saved
                    // to Defs.LogTradeDispatchersFile.
                    DateTime older = DateTime.Now;
                    older = older.AddMonths(-1);
                    // The /noupdate switch skips both the refresh and Globals.ResetDispatchers.
                    // Errors in this block are logged at debug level and startup continues.
                    if (!Environment.GetCommandLineArgs().Any(w => w == "/noupdate"))
                    {
                        if (LogtradeDispatcherController.TheController.TheModel.LastUpdated.CompareTo(older) < 0)
                        {
                            LogtradeDispatcherController.TheController.Update(LogtradeDispatcherController.TheController.TheModel);
                            LogtradeDispatcherController.TheController.SaveModel(Defs.LogTradeDispatchersFile, LogtradeDispatcherController.TheController.TheModel);
                        }
                        else if (LogtradeDispatcherController.TheController.TheModel.LastUpdated.Year == 1)
                        {
                            LogtradeDispatcherController.TheController.Update(LogtradeDispatcherController.TheController.TheModel);
                            LogtradeDispatcherController.TheController.SaveModel(Defs.LogTradeDispatchersFile, LogtradeDispatcherController.TheController.TheModel);
                        }
                        Globals.ResetDispatchers();
                    }
                }
                catch (Exception ex)
                {
                    LogController.Log.Debug("LogTradeDispatcherController.Update", ex);
                }


                // Only the Visma branch catches validation errors; an exception from the Figurator
                // branch reaches the outer catch and no docked windows are shown.
                if (CurrentErpSystem.IsVisma())
                {
                    AdkNet4Wrapper.Api.AdkGetProgramVersion(out int versionMajor, out int versionMinor);
                    try
                    {
                        // An expired licence is told apart only by the Swedish message text,
                        // compared case-insensitively. Any other validation failure counts as
                        // unregistered.
                        licenceOK = licenceservice.Validate(ErpSystem.Visma, $"{versionMajor}.{versionMinor}");
                    }
                    catch (Exception ex)
                    {
                        licenceOK = false;
                        licenceExpired = ex.Message.ToLower().Contains("Licensen har gått ut".ToLower());
                    }
                }
                else
                {
                    licenceOK = licenceservice.Validate(ErpSystem.Figurator, "0.0.0");
                }

                if(licenceOK)
                {
                    DiagKolli dlg = new DiagKolli();
                    dlg.TopLevel = false;
                    dlg.Dock = System.Windows.Forms.DockStyle.Top;
                    dlg.ShowInTaskbar = false;
                    dlg.Visible = true;
                    dlg.ControlBox = false;
                    dlg.Text = String.Empty;


                    // ToggleMultiCompanyVisibility runs on both paths, but UnlockGui runs only for
                    // a valid licence.
                    this.ToggleMultiCompanyVisibility();
                    FormMain.FrmPrimary.UnlockGui();
                }
                else
                {
                    this.ToggleMultiCompanyVisibility();
                }

                FormMain2 fm = FrmPrimary;
                fm.RightToLeftLayout = false;
                fm.AllowEndUserDocking = false;

                this.Text = BELNOLIO.Helpers.AssemblyInfo.Title + " " + BELNOLIO.Helpers.AssemblyInfo.Version;

                // For an invalid licence, the title gets the expiry notice if it expired and the
                // unregistered notice otherwise.
                if (!licenceOK)
                {
                    if (licenceExpired)
                    {
                        this.Text = this.Text + " - licensen har upphört att gälla";
                    }
                    else
                    {
                        this.Text = this.Text + " - oregistrerad";
                    }
                }

                // Each docked window gets its saved pinned state through
                // DockingHelpers.GetCorrectState. FormMain_FormClosing writes these flags back.
                FrmLogMessages.Show(dockPanel, DockingHelpers.GetCorrectState(DockState.DockBottom, Globals.Settings.LogPinned));

                if (!licenceOK)
                {
                    // An unlicensed FormMain2 is shown disabled. Licenceservice_OnValidLicense
                    // enables it again after a successful registration.
                    fm.Enabled = false;
                }

                fm.Show(dockPanel, DockState.Document);
                FormErrorQueue.Show(dockPanel, DockingHelpers.GetCorrectState(DockState.DockRight, Globals.Settings.ErrorQueuePinned));
                FrmOrderProcessed.Show(dockPanel, DockingHelpers.GetCorrectState(DockState.DockRight, Globals.Settings.OrderProcessedPinned));
                FormQueue.Show(dockPanel, DockingHelpers.GetCorrectState(DockState.DockRight, Globals.Settings.QueuePinned));
                FrmLogtradeMessages.Show(dockPanel, DockingHelpers.GetCorrectState(DockState.DockBottom, Globals.Settings.LogtradeMessagesPinned));

                //Check if program is started with commandline, add to queue and start stuff 
                if (licenceOK)
                {
                    try
                    {
                        // Errors from parsing or from queueing land in the catch below, which logs
                        // them and asks the user about the startup switch.
                        CommandLineParams cmdPrm = CommandLineParams.Parse(Environment.GetCommandLineArgs());
                        // Options such as /profile alone give no order to queue.
                        if (null != cmdPrm && (cmdPrm.OrderNr.Trim() != string.Empty || cmdPrm.SearchAndQueue))
                        {
                            if (cmdPrm.OrderNr.Trim() != string.Empty)
                            {
                                LogController.Log.Debug(string.Format("Köar export av order: {0}", cmdPrm.OrderNr));
                            }
                            // Runs on the UI thread here, so EnqueueFromCommandLine skips its
                            // BeginInvoke path and queues at once.
                            Instance.EnqueueFromCommandLine(null, new QueueEventArgs { Param = cmdPrm });
                        }
                    }
                    catch (Exception ex)
                    {
                        LogController.Log.Debug("FormMain_Load", ex);
                        LogController.Instance.NewMessage(string.Format("Felaktig startväxel. Står ni på en order i Visma Administration?"));
                    }
                }
                return;
            }
            catch(Exception ex)
            {
                LogController.Log.Debug("Misslyckades att visa fönster", ex);
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Runs when the licence service reports a valid licence during a registration dialog. It
        /// removes the title suffix, then unlocks and enables FormMain2.
        /// </summary>
        private void Licenceservice_OnValidLicense(object sender, EventArgs e)
        {
            this.Text = BELNOLIO.Helpers.AssemblyInfo.Title + " " + BELNOLIO.Helpers.AssemblyInfo.Version;
            ToggleMultiCompanyVisibility();
            Fraktexport.FormMain.FrmPrimary.UnlockGui();
            FrmPrimary.Enabled = true;
            
        }

        void ToggleMultiCompanyVisibility()
        {
            // "0" and "1" never compare equal, so this always sets EnableMultipleCompanies to
            // false.
            Globals.EnableMultipleCompanies = "0".CompareTo("1") == 0;
        }

        private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads settings after the settings dialog. In the IsVismaWithNeedOfRefactor case, an
        /// open ADK connection is closed first so no connection from the old settings remains. The
        /// reload order matches FormMain_Load, without the dispatcher and licence steps.
        /// </summary>
        private void ResetSettings()
        {
            if (CurrentErpSystem.IsVismaWithNeedOfRefactor() && FormMain.ADK != null)
            {
                CloseVismaConnection();
            }
            Globals.Load();
            Globals.Reset();
            LoadSpeditorSettings();
            LoadUserSpecificSpeditorCodes();
        }
        /// <summary>
        /// Unlike CloseAdk, this does not test ADK for null, so callers check it first, as
        /// ResetSettings does.
        /// </summary>
        private static void CloseVismaConnection()
        {
            if (CurrentErpSystem.IsVismaWithNeedOfRefactor())
            {
                ADK.DisconnectAdk();
                ADK.Dispose();
                ADK = null;
            }
        }

        #region Registera och öppna definitionsfil + licensfil. 
        /// <summary>
        /// Shows the same registration dialog as the constructor, now with the form's real icon and
        /// position, and validates again afterwards. A validation exception is logged and shown in
        /// a message box instead of being rethrown.
        /// </summary>
        private void RegistreraProgramvaraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var reg = new EvdeVel.BackOffice.BackOfficeRegistryForm())
                {
                    reg.Icon = Icon;
                    reg.Lizzie = this.licenceservice;
                    reg.Lizzie.OnValidLicense += Lizzie_OnValidLicense;
                    reg.StartPosition = FormStartPosition.Manual;
                    reg.Location = this.Location;
                    reg.ShowDialog();
                    reg.Lizzie.OnValidLicense -= Lizzie_OnValidLicense;
                }

                // The licence is validated again after the dialog closes, with the Visma program
                // version or a fixed "0.0.0" for Figurator.
                if (CurrentErpSystem.IsVisma())
                {
                    AdkNet4Wrapper.Api.AdkGetProgramVersion(out int versionMajor, out int versionMinor);
                    licenceservice.Validate(ErpSystem.Visma, $"{versionMajor}.{versionMinor}");
                }
                else
                {
                    licenceservice.Validate(ErpSystem.Figurator, "0.0.0");
                }
            }
            catch (Exception ex)
            {
                Fraktexport.Controllers.LogController.Instance.ItemError(ex.Message, ex);
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Forwards to Licenceservice_OnValidLicense. It is attached to OnValidLicense only while a
        /// registration dialog is open.
        /// </summary>
        private void Lizzie_OnValidLicense(object sender, EventArgs e)
        {
            Licenceservice_OnValidLicense(sender, e);

        }
        #endregion

        /// <summary>
        /// Avsluta programmet
        /// </summary>
        private void AvslutaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Visa om rutan.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var aboutBox = new AboutBox1())
            {
                aboutBox.ShowDialog();
            }
        }

        /// <summary>
        /// Display Log window
        /// </summary>
        private void DisplayLogWindoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Suspending the dock panel layout around Show avoids a relayout for each docking
            // step. The queue and order window handlers below use the same pattern.
            var win = FormMain.FrmLogMessages;
            dockPanel.SuspendLayout(true);
            win.Show(dockPanel);
            dockPanel.ResumeLayout(true,true);
        }

        private void LogtradeInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var win = FormMain.FrmLogtradeMessages;
            dockPanel.SuspendLayout(true);
            win.Show(dockPanel);
            dockPanel.ResumeLayout(true,true);
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The pipe thread is stopped before the static windows and the ADK connection are
            // released.
            KillPipeThread();
            DisposeStaticMembers();
        }
       
        static private bool preventgui = false;
        /// <summary>
        /// the frmMain is a singleton. this method can be used for dialog that first must be
        /// hidden before they should be visible.
        /// </summary>
        public static bool DisableGui
        {
            get { return preventgui; }
            set { preventgui = value; }
        }

        #region VismaREgisters
        /// <summary>
        /// The registers that the ADKH has
        /// </summary>
        public enum VismaRegisters
        {
            /// <summary>
            /// Note initiation
            /// </summary>
            Undefined = -1,
            /// <summary>
            /// Order Register
            /// </summary>
            Order = 3,
            /// <summary>
            /// Invoice Register
            /// </summary>
            Faktura = 4,
        }
        #endregion
        private void HelpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (var hlp = new HelpCommandLines())
            {
                hlp.ShowDialog();
            }
        }

        private void DebugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var test = new TestDialog())
            {
                test.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the trace dialog modally with SearchOnLoad off, so no search runs when it opens.
        /// </summary>
        private void sparaSandningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var tracer = new FormTraceOrder())
            {
                tracer.SearchOnLoad = false;
                dockPanel.SuspendLayout(true);
                tracer.ShowDialog();
                dockPanel.ResumeLayout(true,true);
            }
        }

        /// <summary>
        /// Runs the settings dialog. On OK it creates the folder of Defs.SpeditorMappingFile if
        /// missing, saves Globals, reloads everything through ResetSettings and resets FormMain2's
        /// GUI; Cancel changes nothing here. Any exception, including a folder failure, ends in a
        /// message box that shows its stack trace.
        /// </summary>
        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var settingsForm = new FormSettings2())
                {
                    if (DialogResult.OK == settingsForm.ShowDialog())
                    {
                        string path = Path.GetDirectoryName(Defs.SpeditorMappingFile);
                        if (!Directory.Exists(path))
                        {
                            try
                            {
                                Directory.CreateDirectory(path);
                            }
                            // this will crash, but we can do nothing instead
                            catch (Exception ex)
                            {
                                throw new Exception("Misslyckades att skapa mapp:" + path + " " + ex.Message);
                            }
                        }
                        Globals.Save();
                        ResetSettings();

                        FormMain.FrmPrimary.ResetGui();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Saves the pinned flags, the print queue and the window placement before the form closes.
        /// Reading FrmLogMessages and the other window properties rebuilds any window that was
        /// already disposed, so such a window's flag comes from a new instance.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Globals.Settings.LogPinned = DockingHelpers.IsPinned(FrmLogMessages.DockState);
                Globals.Settings.ErrorQueuePinned = DockingHelpers.IsPinned(FormErrorQueue.DockState);
                Globals.Settings.OrderProcessedPinned = DockingHelpers.IsPinned(FrmOrderProcessed.DockState);
                Globals.Settings.QueuePinned = DockingHelpers.IsPinned(FormQueue.DockState);
                Globals.Settings.LogtradeMessagesPinned = DockingHelpers.IsPinned(FrmLogtradeMessages.DockState);
                Globals.Save();
                Fraktexport.Controllers.ApplicationController.Instance.AddOrUpdatePrintQueueItem(Fraktexport.Controllers.ApplicationController.Instance.CurrentPrintQueueItem);
                Fraktexport.Controllers.ApplicationController.Instance.SavePrintQueueItems();
                Fraktexport.Properties.Settings.Default.WindowLocation = new Point(Location.X, Location.Y);
                // A maximized or minimized window saves its RestoreBounds size, so the next start
                // gets the normal-state size. The location is stored as it is in every state.
                if (this.WindowState == FormWindowState.Normal)
                {
                    Fraktexport.Properties.Settings.Default.WindowSize = new Size(this.Size.Width, this.Size.Height);
                }
                else
                {
                    Fraktexport.Properties.Settings.Default.WindowSize = new Size(this.RestoreBounds.Width, this.RestoreBounds.Height);
                }

                Fraktexport.Properties.Settings.Default.Save();
            }
            catch
            {
                // Any failure while saving is logged and closing continues.
                LogController.Log.Debug("Misslyckades att spara inställningar.");
            }
        }
        /// <summary>
        /// Shows the log window. Designed especially for the errors.
        /// </summary>
        internal static void ShowLogTradeWindow()
        {
            // AMainForm is null until a FormMain has been constructed, and this does nothing in
            // that case.
            if(AMainForm != null)
            {
                FrmLogtradeMessages.Show(AMainForm.dockPanel, DockState.DockBottomAutoHide);
            }
        }
        /// <summary>
        /// Contains a reference to the main form.
        /// </summary>
        private static FormMain AMainForm { get; set; }

        private void köToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var win = FormQueue;
            dockPanel.SuspendLayout(true);
            win.Show(this.dockPanel, DockState.DockRight);
            dockPanel.ResumeLayout(true,true);
        }

        private void processeradeOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var win = FrmOrderProcessed;
            dockPanel.SuspendLayout(true);
            win.Show(this.dockPanel, DockState.DockRight);
            dockPanel.ResumeLayout(true,true);
        }
        /// <summary>
        /// Adds orders from the command line to the queue and starts processing them.
        /// </summary>
        internal void EnqueueFromCommandLine(object sender, QueueEventArgs e)
        {
            // Queues orders from a parsed command line, either one order number or a whole search
            // result, and starts processing when no run is executing.
            try
            {
                // Calls from other threads are re-posted to the UI thread with BeginInvoke and
                // return at once, so the caller does not wait for the order to be queued.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new AbstractQueueController<CommandLineParams>.OnNewCommandDelegate(EnqueueFromCommandLine), sender, e);
                    return;
                }

                if (e.Param.SearchAndQueue)
                {
                    // SearchAndQueue ignores OrderNr and queues every order that the saved search
                    // settings find.
                    var orderController = new OrderSearchController();
                    var orderSet = orderController.Search(OrderSearchModel.CreateFromSearchSettings(GeneralAppSettings.Instance.SearchOrderSettings));
                    // Each Ordernr passes through Int64 before formatting, so "00123" becomes 123
                    // and then "123" before FormatVismaNumeric. A non-numeric value makes
                    // Convert.ToInt64 throw.
                    var orderNrList = orderSet.Select(w => AdkHelper.FormatVismaNumeric(Convert.ToInt64(w.Ordernr).ToString())).ToArray();

                    ApplicationController.Instance.Enqueue(orderNrList, e.Param.SendToLogtrade, e.Param.DisableGui, e.Param.Shutdown, e.Param.UnlockGui, e.Param.PrinterQueueId);
                }
                else
                {
                    ApplicationController.Instance.Enqueue(e.Param.OrderNr, e.Param.SendToLogtrade, e.Param.DisableGui, e.Param.Shutdown, e.Param.UnlockGui, e.Param.PrinterQueueId);
                }

                // When a run is already executing, the new items wait in the queue. Otherwise
                // TryStartExecute claims the run, and if that fails the items also stay queued.
                if (!ApplicationController.Instance.Executing)
                {
                    if (!ApplicationController.Instance.TryStartExecute())
                    {
                        return;
                    }

                    // GrabFirstInQueue shows the first queued item in FormMain2 whether or not it
                    // is sent.
                    if (e.Param.GrabFirstInQueue && QueueController.Instance.Queue.Any())
                    {
                        FrmPrimary.ExportToGUI(QueueController.Instance.Queue.First());
                    }
                    try
                    {
                        // Without SendToLogtrade, nothing is processed here and the run is
                        // released at once.
                        if (e.Param.SendToLogtrade)
                        {
                            ApplicationController.Instance.ProcessNextItemInQueueRecursive(true);
                        }
                    }
                    finally
                    {
                        // StopExecute always runs, so an exception during processing cannot leave
                        // Executing set.
                        ApplicationController.Instance.StopExecute();
                    }
                }
            }
            catch (Exception ex)
            {
                LogController.Log.Error("Failed to enqueue from commandline", ex);
                // Rethrown after logging. When this method ran through BeginInvoke, the exception
                // surfaces on the UI thread's message loop.
                throw;
            }
        }

        private void visaFelköToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var win = FormErrorQueue;
            dockPanel.SuspendLayout(true);
            win.Show(this.dockPanel, DockState.DockRight);
            dockPanel.ResumeLayout(true,true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem arkivToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem avslutaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem omToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registreraProgramvaraToolStripMenuItem;
        private System.Windows.Forms.Timer TimerCommands;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem asdfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arkivToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem avslutaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem omToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem registreraProgramvaraToolStripMenuItem1;
        private System.Windows.Forms.PropertyGrid propertyGrid2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayLogWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logtradeInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logTradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spåraSändningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        /// <summary>
        /// Hosts FormMain2 as the document and the log, queue and order windows as docked panes.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.ToolStripMenuItem köToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processeradeOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem visaFelköToolStripMenuItem;
        private System.Windows.Forms.Timer HideUpdateNotificationTimer;
        /// <summary>
        /// Wired to the same update check as the tray's check item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem letaEfterUppdateringarToolStripMenuItem;
        /// <summary>
        /// PrepareTrayIcon hides it, and it is shown only when an update is found, so its context
        /// menu can be reached only after that.
        /// </summary>
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.ContextMenuStrip TrayIconMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem TrayMenuCheckForUpdateItem;
        private System.Windows.Forms.ToolStripMenuItem TrayMenuDownloadItem;
        private System.Windows.Forms.ToolStripMenuItem TrayMenuInstallUpdateItem;
        private System.Windows.Forms.ToolStripSeparator TrayMenuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TrayMenuCloseAppItem;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.arkivToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.avslutaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.logTradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spåraSändningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayLogWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logtradeInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processeradeOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.köToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visaFelköToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.omToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.registreraProgramvaraToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.letaEfterUppdateringarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arkivToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.avslutaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.omToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registreraProgramvaraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TimerCommands = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.asdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyGrid2 = new System.Windows.Forms.PropertyGrid();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.HideUpdateNotificationTimer = new System.Windows.Forms.Timer(this.components);
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.TrayIconMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TrayMenuCheckForUpdateItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TrayMenuDownloadItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TrayMenuInstallUpdateItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TrayMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TrayMenuCloseAppItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.TrayIconMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arkivToolStripMenuItem1,
            this.logTradeToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1185, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // arkivToolStripMenuItem1
            // 
            this.arkivToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem,
            this.toolStripMenuItem3,
            this.avslutaToolStripMenuItem1});
            this.arkivToolStripMenuItem1.Name = "arkivToolStripMenuItem1";
            this.arkivToolStripMenuItem1.Size = new System.Drawing.Size(46, 20);
            this.arkivToolStripMenuItem1.Text = "&Arkiv";
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.testToolStripMenuItem.Text = "Inställningar";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(136, 6);
            // 
            // avslutaToolStripMenuItem1
            // 
            this.avslutaToolStripMenuItem1.Name = "avslutaToolStripMenuItem1";
            this.avslutaToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.avslutaToolStripMenuItem1.Text = "&Avsluta";
            this.avslutaToolStripMenuItem1.Click += new System.EventHandler(this.AvslutaToolStripMenuItem_Click);
            // 
            // logTradeToolStripMenuItem
            // 
            this.logTradeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spåraSändningToolStripMenuItem});
            this.logTradeToolStripMenuItem.Name = "logTradeToolStripMenuItem";
            this.logTradeToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.logTradeToolStripMenuItem.Text = "LogTrade";
            // 
            // spåraSändningToolStripMenuItem
            // 
            this.spåraSändningToolStripMenuItem.Name = "spåraSändningToolStripMenuItem";
            this.spåraSändningToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.spåraSändningToolStripMenuItem.Text = "Spåra sändning";
            this.spåraSändningToolStripMenuItem.Click += new System.EventHandler(this.sparaSandningToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayLogWindowToolStripMenuItem,
            this.logtradeInformationToolStripMenuItem,
            this.processeradeOrderToolStripMenuItem,
            this.köToolStripMenuItem,
            this.visaFelköToolStripMenuItem,
            this.debugToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.windowToolStripMenuItem.Text = "Fönster";
            // 
            // displayLogWindowToolStripMenuItem
            // 
            this.displayLogWindowToolStripMenuItem.Name = "displayLogWindowToolStripMenuItem";
            this.displayLogWindowToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.displayLogWindowToolStripMenuItem.Text = "Loggfönster";
            this.displayLogWindowToolStripMenuItem.Click += new System.EventHandler(this.DisplayLogWindoToolStripMenuItem_Click);
            // 
            // logtradeInformationToolStripMenuItem
            // 
            this.logtradeInformationToolStripMenuItem.Name = "logtradeInformationToolStripMenuItem";
            this.logtradeInformationToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.logtradeInformationToolStripMenuItem.Text = "Logtrademeddelanden";
            this.logtradeInformationToolStripMenuItem.Click += new System.EventHandler(this.LogtradeInformationToolStripMenuItem_Click);
            // 
            // processeradeOrderToolStripMenuItem
            // 
            this.processeradeOrderToolStripMenuItem.Name = "processeradeOrderToolStripMenuItem";
            this.processeradeOrderToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.processeradeOrderToolStripMenuItem.Text = "Visa slutförda Order";
            this.processeradeOrderToolStripMenuItem.Click += new System.EventHandler(this.processeradeOrderToolStripMenuItem_Click);
            // 
            // köToolStripMenuItem
            // 
            this.köToolStripMenuItem.Name = "köToolStripMenuItem";
            this.köToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.köToolStripMenuItem.Text = "Visa Kö";
            this.köToolStripMenuItem.Click += new System.EventHandler(this.köToolStripMenuItem_Click);
            // 
            // visaFelköToolStripMenuItem
            // 
            this.visaFelköToolStripMenuItem.Name = "visaFelköToolStripMenuItem";
            this.visaFelköToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.visaFelköToolStripMenuItem.Text = "Visa Felkö";
            this.visaFelköToolStripMenuItem.Click += new System.EventHandler(this.visaFelköToolStripMenuItem_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.debugToolStripMenuItem.Text = "Debug";
            this.debugToolStripMenuItem.Visible = false;
            this.debugToolStripMenuItem.Click += new System.EventHandler(this.DebugToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.omToolStripMenuItem1,
            this.registreraProgramvaraToolStripMenuItem1,
            this.letaEfterUppdateringarToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.helpToolStripMenuItem.Text = "Hj&älp";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.helpToolStripMenuItem1.Text = "Hj&älp";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.HelpToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(198, 6);
            // 
            // omToolStripMenuItem1
            // 
            this.omToolStripMenuItem1.Name = "omToolStripMenuItem1";
            this.omToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.omToolStripMenuItem1.Text = "&Om";
            this.omToolStripMenuItem1.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // registreraProgramvaraToolStripMenuItem1
            // 
            this.registreraProgramvaraToolStripMenuItem1.Name = "registreraProgramvaraToolStripMenuItem1";
            this.registreraProgramvaraToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.registreraProgramvaraToolStripMenuItem1.Text = "&Registrera programvara";
            this.registreraProgramvaraToolStripMenuItem1.Click += new System.EventHandler(this.RegistreraProgramvaraToolStripMenuItem_Click);
            // 
            // letaEfterUppdateringarToolStripMenuItem
            // 
            this.letaEfterUppdateringarToolStripMenuItem.Name = "letaEfterUppdateringarToolStripMenuItem";
            this.letaEfterUppdateringarToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.letaEfterUppdateringarToolStripMenuItem.Text = "Leta efter uppdateringar";
            this.letaEfterUppdateringarToolStripMenuItem.Click += new System.EventHandler(this.checkForAppUpdatesMenuItemToolStripMenuItem_Click);
            // 
            // arkivToolStripMenuItem
            // 
            this.arkivToolStripMenuItem.Name = "arkivToolStripMenuItem";
            this.arkivToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.arkivToolStripMenuItem.Text = "&Arkiv";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.settingsToolStripMenuItem.Text = "Inst&ällningar";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.SettingsToolStripMenuItem_Click);
            // 
            // avslutaToolStripMenuItem
            // 
            this.avslutaToolStripMenuItem.Name = "avslutaToolStripMenuItem";
            this.avslutaToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.avslutaToolStripMenuItem.Text = "Avsluta";
            this.avslutaToolStripMenuItem.Click += new System.EventHandler(this.AvslutaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.omToolStripMenuItem,
            this.registreraProgramvaraToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
            this.toolStripMenuItem1.Text = "&Om";
            // 
            // omToolStripMenuItem
            // 
            this.omToolStripMenuItem.Name = "omToolStripMenuItem";
            this.omToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.omToolStripMenuItem.Text = "&Om";
            this.omToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // registreraProgramvaraToolStripMenuItem
            // 
            this.registreraProgramvaraToolStripMenuItem.Name = "registreraProgramvaraToolStripMenuItem";
            this.registreraProgramvaraToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.registreraProgramvaraToolStripMenuItem.Text = "&Registrera programvara";
            this.registreraProgramvaraToolStripMenuItem.Click += new System.EventHandler(this.RegistreraProgramvaraToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "doc_24.ico");
            this.imageList1.Images.SetKeyName(1, "doc_cross_24.ico");
            this.imageList1.Images.SetKeyName(2, "doc_tick2_24.ico");
            this.imageList1.Images.SetKeyName(3, "doc_arrow_right_orange_24.ico");
            // 
            // asdfToolStripMenuItem
            // 
            this.asdfToolStripMenuItem.Name = "asdfToolStripMenuItem";
            this.asdfToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.asdfToolStripMenuItem.Text = "asdf";
            // 
            // propertyGrid2
            // 
            this.propertyGrid2.Location = new System.Drawing.Point(425, 19);
            this.propertyGrid2.Name = "propertyGrid2";
            this.propertyGrid2.Size = new System.Drawing.Size(341, 169);
            this.propertyGrid2.TabIndex = 19;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(293, 146);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 18;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(212, 108);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 17;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(6, 72);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(287, 32);
            this.panel4.TabIndex = 6;
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dockPanel
            // 
            this.dockPanel.AllowEndUserNestedDocking = false;
            this.dockPanel.BackColor = System.Drawing.SystemColors.Control;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dockPanel.DockBottomPortion = 150D;
            this.dockPanel.DockLeftPortion = 200D;
            this.dockPanel.DockRightPortion = 200D;
            this.dockPanel.DockTopPortion = 150D;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel.Location = new System.Drawing.Point(0, 24);
            this.dockPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(1185, 831);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Theme = new DockTheme.PlainTheme();
            this.dockPanel.TabIndex = 48;
            // 
            // HideUpdateNotificationTimer
            // 
            this.HideUpdateNotificationTimer.Interval = 5000;
            // 
            // TrayIcon
            // 
            this.TrayIcon.ContextMenuStrip = this.TrayIconMenuStrip;
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
            this.TrayIcon.Text = "AppTitle";
            // 
            // TrayIconMenuStrip
            // 
            this.TrayIconMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TrayMenuCheckForUpdateItem,
            this.TrayMenuDownloadItem,
            this.TrayMenuInstallUpdateItem,
            this.TrayMenuSeparator1,
            this.TrayMenuCloseAppItem});
            this.TrayIconMenuStrip.Name = "TrayIconMenuStrip";
            this.TrayIconMenuStrip.Size = new System.Drawing.Size(192, 98);
            // 
            // TrayMenuCheckForUpdateItem
            // 
            this.TrayMenuCheckForUpdateItem.Name = "TrayMenuCheckForUpdateItem";
            this.TrayMenuCheckForUpdateItem.Size = new System.Drawing.Size(191, 22);
            this.TrayMenuCheckForUpdateItem.Text = "&Leta efter uppdatering";
            // 
            // TrayMenuDownloadItem
            // 
            this.TrayMenuDownloadItem.Name = "TrayMenuDownloadItem";
            this.TrayMenuDownloadItem.Size = new System.Drawing.Size(191, 22);
            this.TrayMenuDownloadItem.Text = "&Hämta uppdatering";
            // 
            // TrayMenuInstallUpdateItem
            // 
            this.TrayMenuInstallUpdateItem.Name = "TrayMenuInstallUpdateItem";
            this.TrayMenuInstallUpdateItem.Size = new System.Drawing.Size(191, 22);
            this.TrayMenuInstallUpdateItem.Text = "&Installera uppdatering";
            // 
            // TrayMenuSeparator1
            // 
            this.TrayMenuSeparator1.Name = "TrayMenuSeparator1";
            this.TrayMenuSeparator1.Size = new System.Drawing.Size(188, 6);
            // 
            // TrayMenuCloseAppItem
            // 
            this.TrayMenuCloseAppItem.Name = "TrayMenuCloseAppItem";
            this.TrayMenuCloseAppItem.Size = new System.Drawing.Size(191, 22);
            this.TrayMenuCloseAppItem.Text = "&Avsluta";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1185, 855);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FormMain";
            this.Text = "Fraktexport -v 2.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.TrayIconMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
