using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BackOfficeStandIn;
using EvdeVel.BackOffice;
using Fraktexport.Controllers;
using Fraktexport.Models;
using LogTradeStandIn;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Fraktexport.Tests
{
    /// <summary>
    /// The main window as Program.Main starts it: a data folder whose licence the back-office
    /// stand-in refuses, the LogTrade stand-in for the forwarder list, FormMain.Instance shown.
    /// </summary>
    public sealed class StartFixture : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body overwrites these settings, so the
        /// saved values are the ones in place before the fixture and can be put back in Dispose.
        /// </summary>
        private readonly string savedDataPath = GeneralAppSettings.Instance.DataPath;
        private readonly string savedDistrUrl = GeneralAppSettings.Instance.LogTradeDistrURL;
        private readonly string savedLicensingUrl = BackOfficeLicence.LicensingUrl;
        private readonly BackOfficeServer backOffice = new BackOfficeServer("1.0.0.0", null);
        private readonly LogTradeServer logTrade = new LogTradeServer();

        public StartFixture()
        {
            // The update check reads the back office's address from the appSettings (tests/App.config).
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile }, ConfigurationUserLevel.None);
            backOffice.Start(new Uri(config.AppSettings.Settings["BackOfficeUrl"].Value).Port);
            // LogTrade can take any free port, since its address reaches the program through
            // LogTradeDistrURL below.
            logTrade.Start(FreePort());
            DataPath = Path.Combine(Path.GetTempPath(), "starttests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataPath);
            File.WriteAllText(Path.Combine(DataPath, "license.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><BackOfficeLicense><OrganizationNumber>5561234567</OrganizationNumber>" +
                "<Secret>6f1b0d7e-2a1c-4d53-9c55-1f5c2e6b7a11</Secret></BackOfficeLicense>");

            GeneralAppSettings.Instance.DataPath = DataPath;
            GeneralAppSettings.Instance.LogTradeDistrURL = logTrade.DistributionUrl;
            BackOfficeLicence.LicensingUrl = backOffice.BaseUrl;
            // As in Program.Main, the profile and data path are set before Globals.Load, which
            // reads from the data folder.
            Defs.Instance = string.Empty;
            Globals.Load();

            Main = FormMain.Instance;
            Main.Show();
            // Pumps the messages queued by Show so the window's load work has run before the first
            // test.
            Application.DoEvents();
        }

        public string DataPath { get; }

        public FormMain Main { get; }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            // The window stays (FormMain is made once a process, and FormMain2 subscribes to the
            // queue once); only its pipe server is stopped, as closing it does.
            Main.Hide();
            // The refused licence leaves the primary window disabled; since the window outlives
            // the fixture, it is re-enabled here.
            FormMain.FrmPrimary.Enabled = true;
            typeof(FormMain).GetMethod("KillPipeThread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, null);
            GeneralAppSettings.Instance.DataPath = savedDataPath;
            GeneralAppSettings.Instance.LogTradeDistrURL = savedDistrUrl;
            BackOfficeLicence.LicensingUrl = savedLicensingUrl;
            backOffice.Stop();
            logTrade.Stop();
            // Runs after DataPath is restored, so the program no longer points at the folder being
            // deleted.
            Directory.Delete(DataPath, true);
        }
    }

    /// <summary>
    /// The start: the main window behind the refused licence, and a second start handing its
    /// command line over the pipe.
    /// </summary>
    [Collection("Globals")]
    public class StartTests : IClassFixture<StartFixture>
    {
        private readonly StartFixture fixture;

        public StartTests(StartFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void MainWindowLoadsUnregisteredWithItsDockedWindows()
        {
            // The refused licence shows as this suffix on the window title.
            Assert.EndsWith(" - oregistrerad", fixture.Main.Text);

            Assert.Equal(DockState.Document, FormMain.FrmPrimary.DockState);
            Assert.False(FormMain.FrmPrimary.Enabled);
            DockContent[] docked = { FormMain.FrmLogMessages, FormMain.FrmLogtradeMessages, FormMain.FormQueue, FormMain.FormErrorQueue, FormMain.FrmOrderProcessed };
            // A window counts as docked when it has a DockPanel and a known DockState.
            Assert.All(docked, w => Assert.NotNull(w.DockPanel));
            Assert.All(docked, w => Assert.NotEqual(DockState.Unknown, w.DockState));
        }

        [Fact]
        public void FirstStartFillsTheOrderWindowsForwarderListFromLogTrade()
        {
            // The fixture's data folder had no forwarder list: FormMain_Load fetched it from the stand-in.
            var forwarders = (ComboBox)FormMain.FrmPrimary.Controls.Find("CBForwarder", true).Single();

            Assert.Equal(new[] { "FWDA", "FWDB" }, forwarders.Items.Cast<Fraktexport.info.logtrade.webservices.LicensedForwardersAndProducts>().Select(f => f.ForwarderCode));
        }

        [Fact]
        public void UpdateCheckFromAnotherWorkingFolderReachesTheBackOffice()
        {
            string savedFolder = Environment.CurrentDirectory;
            bool errorShown = false;
            var closer = DialogTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", f => { errorShown = true; f.Close(); });
            // Mono's first SOAP call hands ConfigurationManager to System.Web, which reads the test host's own config from
            // then on; the program reads its appSettings from its own config, as this domain's client configuration does.
            var configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            var savedConfigSystem = configSystem.GetValue(null);
            // Swaps the private static configSystem for a fresh ClientConfigurationSystem, built
            // through its non-public constructor; the finally block restores the previous one.
            configSystem.SetValue(null, Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
            try
            {
                // A temporary working folder shows the check does not depend on the program's own
                // folder to reach the back office.
                Environment.CurrentDirectory = Path.GetTempPath();
                // Checked twice, as from the start and then the menu.
                for (int check = 0; check < 2; check++)
                {
                    typeof(FormMain).GetMethod("checkForAppUpdatesMenuItemToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fixture.Main, new object[] { null, EventArgs.Empty });
                }
            }
            finally
            {
                Environment.CurrentDirectory = savedFolder;
                configSystem.SetValue(null, savedConfigSystem);
                closer.Dispose();
            }

            Assert.False(errorShown);
            // The stand-in's 1.0.0.0 is newer than the program's version: the download is offered.
            var download = (ToolStripMenuItem)typeof(FormMain).GetField("TrayMenuDownloadItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fixture.Main);
            Assert.True(download.Enabled);
            // A click on the balloon downloads and installs once.
            var icon = (NotifyIcon)typeof(FormMain).GetField("TrayIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fixture.Main);
            var events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(icon);
            // Exactly one BalloonTipClicked handler after two checks, read from the component's
            // private event list.
            Assert.Single(events[typeof(NotifyIcon).GetField("BalloonTipClickedEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)].GetInvocationList());
        }

        [Fact]
        public void SearchAndQueueWithNoSavedSearchQueuesTheOrdersTheSearchFinds()
        {
            QueueController.Instance.Queue.Clear();
            // The search runs against the Visma sample company, whose search is expected to find
            // orders 1001 to 1005.
            Globals.Settings.ErpSystemSelected = DataTypes.EnumDefs.ErpSystems.Visma;
            DialogTests.UseSampleCompany();

            Assert.True(Program.SendToRunningInstance(new[] { "FraktExport.exe", "/searchandqueue", "/profile", "demo" }));

            var watch = Stopwatch.StartNew();
            // The command line is handled by the running window, not by SendToRunningInstance, so
            // the loop pumps messages until five orders are queued or ten seconds pass.
            while (QueueController.Instance.Queue.Count < 5 && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
            }
            Assert.Equal(new[] { "1001", "1002", "1003", "1004", "1005" }, QueueController.Instance.Queue.Select(q => q.OrderNr));
            QueueController.Instance.Queue.Clear();
        }

        [Fact]
        public void SecondStartsCommandLineReachesTheQueueThroughThePipe()
        {
            QueueController.Instance.Queue.Clear();

            Assert.True(Program.SendToRunningInstance(new[] { "FraktExport.exe", "/id", "4711", "/profile", "demo" }));

            var watch = Stopwatch.StartNew();
            // Waits the same way, up to ten seconds, for order 4711 to show up in the queue.
            while (!QueueController.Instance.Queue.Any(q => q.OrderNr == "4711") && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
            }
            var queued = QueueController.Instance.Queue.Single(q => q.OrderNr == "4711");
            // A command line carrying only /id and /profile queues the order without the flag to
            // send it to LogTrade.
            Assert.False(queued.SendToLogtrade);
            QueueController.Instance.Queue.Clear();
        }
    }
}
