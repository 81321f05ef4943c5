using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using BackOfficeStandIn;
using Belnolio.BackOffice.Client.Features.License.Models;
using Belnolio.BackOffice.Client.Updater;
using Belnolio.BackOffice.Shared.Models;
using Belnolio.BackOffice.Shared.Models.License;
using EvdeVel.BackOffice;
using EvdeVel.Helpers;
using Xunit;

namespace Fraktexport.Tests
{
    /// <summary>
    /// Licence check, registration, migration of the old licence file and the update check, against the
    /// back-office stand-in (which refuses every licence).
    /// </summary>
    public class LicenceTests : IDisposable
    {
        /// <summary>
        /// A fixed value in GUID form, so it can be compared after storage and parsed with new Guid
        /// when the client version is reported.
        /// </summary>
        private const string Secret = "6f1b0d7e-2a1c-4d53-9c55-1f5c2e6b7a11";
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "licencetests-" + Path.GetRandomFileName());
        private readonly BackOfficeServer server;

        public LicenceTests()
        {
            Directory.CreateDirectory(folder);
            // The content is read back after the download, which shows that the fetched file is
            // this one.
            File.WriteAllText(Path.Combine(folder, "FraktExportSetup.exe"), "ny version");
            server = StartServer("2.1.0.7");
            BackOfficeLicence.LicensingUrl = server.BaseUrl;
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(folder, true);
        }

        private string LicenseFile => Path.Combine(folder, "license.xml");

        private BackOfficeServer StartServer(string latestVersion)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var standIn = new BackOfficeServer(latestVersion, Path.Combine(folder, "FraktExportSetup.exe"));
            standIn.Start(port);
            return standIn;
        }

        private BackOfficeLicence NewLicence()
        {
            var fvi = FileVersionInfo.GetVersionInfo(typeof(BackOfficeLicence).Assembly.Location);
            // The version comes from the file version of the assembly that holds
            // BackOfficeLicence.
            return new BackOfficeLicence(LicenseFile, fvi, "Linux") { ApplicationName = "FraktExport", Instances = 1 };
        }

        private static LatestClientVersionRequest Request(int major, int minor, int patch)
        {
            return new LatestClientVersionRequest { ApplicationName = "FraktExport", Version = new Belnolio.BackOffice.Shared.Models.Version { Major = major, Minor = minor, Patch = patch } };
        }

        [Fact]
        public void RefusedValidationThrowsTheReasonAndStoresTheRefusalWithTheSecret()
        {
            var licence = NewLicence();
            licence.BackOfficeLicense.OrganizationNumber = "5561234567";
            licence.BackOfficeLicense.Secret = Secret;

            var ex = Assert.Throws<Exception>(() => licence.Validate(ErpSystem.Visma, "2024.1"));

            // A fresh instance reads the file again, so these checks are on what was written to
            // disk.
            var stored = NewLicence().BackOfficeLicense;
            Assert.False(stored.Valid);
            Assert.Equal("5561234567", stored.OrganizationNumber);
            Assert.Equal(Secret, stored.Secret);
            Assert.Contains("5561234567", stored.ReasonForInvalid);
            Assert.StartsWith("Det gick inte att kontrollera licensen", ex.Message);
            // The message is a fixed prefix followed by the stored reason.
            Assert.EndsWith(stored.ReasonForInvalid, ex.Message);
        }

        [Fact]
        public void RegistrationDialogOkStoresOrganisationNumberAndSecretForTheNextValidation()
        {
            var licence = NewLicence();
            // The stored organisation number shows up in the form, which proves the form reads its
            // initial values from the licence.
            licence.StoreLocalData(new BackOfficeLicense { OrganizationNumber = "5560000000", Secret = Guid.NewGuid().ToString() });

            using (var form = new BackOfficeRegistryForm { Lizzie = licence })
            {
                form.Show();
                Assert.Equal("5560000000", form.Controls["TBOrgnr"].Text);
                form.Controls["TBOrgnr"].Text = "5561234567";
                form.Controls["TBSecret"].Text = Secret;
                ((Button)form.Controls["btnOk"]).PerformClick();
            }

            Assert.Equal("5561234567", licence.BackOfficeLicense.OrganizationNumber);
            Assert.Equal(Secret, licence.BackOfficeLicense.Secret);

            // Help > Registrera programvara validates right after the dialog: the new values are the ones sent.
            Assert.Throws<Exception>(() => licence.Validate(ErpSystem.Figurator, "0.0.0"));
            Assert.Equal("5561234567", licence.BackOfficeLicense.OrganizationNumber);
            Assert.Equal(Secret, licence.BackOfficeLicense.Secret);
        }

        [Fact]
        public void MigrationTurnsTheOldLicenceFileIntoOrganisationNumberAndSecret()
        {
            File.WriteAllText(LicenseFile, "<?xml version=\"1.0\"?><TValidationResponse><auth><orgnr>5561234567</orgnr>"
                + "<serial>FE-1234-5678</serial></auth><app><appname>FraktExport</appname><version>1.0</version><users>1</users></app>"
                + "<asdemo>0</asdemo></TValidationResponse>");

            // The old file holds an organisation number and a serial, which the migration trades
            // with the server for a secret.
            var result = new MigrationHelper().Execute(LicenseFile, "1.0");

            Assert.Equal("5561234567", result.OrganizationNumber);
            Assert.Equal(server.Secrets["5561234567/FE-1234-5678"], result.Secret);
            // After a successful migration the old file is removed.
            Assert.False(File.Exists(LicenseFile));

            // A licence file of the new format is no old licence: it stays.
            NewLicence().StoreLocalData(new BackOfficeLicense { OrganizationNumber = result.OrganizationNumber, Secret = result.Secret });
            // Execute throws on the new format instead of converting the file.
            Assert.Throws<Exception>(() => new MigrationHelper().Execute(LicenseFile, "1.0"));
            Assert.True(File.Exists(LicenseFile));
        }

        [Fact]
        public async Task UpdateCheckFindsANewerVersionReportsTheClientAndFetchesTheFile()
        {
            var controller = new UpdateController();

            Assert.False(await controller.SearchForUpdate(Request(2, 1, 0), server.BaseUrl));
            Assert.True(await controller.SearchForUpdate(Request(2, 0, 9), server.BaseUrl));

            await controller.UpdateClientVersionInBackOffice(Request(2, 0, 9), "5561234567", new Guid(Secret), server.BaseUrl);
            Assert.Equal("FraktExport 2.0.9", server.ReportedVersions["5561234567"]);

            var workdir = controller.GetWorkFolder("se.belnolio.fraktexport.licencetests", true);
            await controller.FetchUpdate(workdir);
            // FoundFiles lists the downloaded setup file inside the work folder.
            Assert.Equal(Path.Combine(workdir, "FraktExportSetup.exe"), controller.FoundFiles[0]);
            Assert.Equal("ny version", File.ReadAllText(controller.FoundFiles[0]));
            Directory.Delete(workdir, true);
        }

        [Fact]
        public async Task UpdateCheckRejectsAVersionStringOfFewerThanFourNumbers()
        {
            var standIn = StartServer("2.1.0");
            try
            {
                var ex = await Assert.ThrowsAsync<Exception>(() => new UpdateController().SearchForUpdate(Request(2, 0, 0), standIn.BaseUrl));
                Assert.Contains("Version number is invalid", ex.Message);
            }
            finally
            {
                standIn.Stop();
            }
        }
    }
}
