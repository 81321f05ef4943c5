/*
 * Round-trips the program's settings, shipment templates, dispatcher list and company list through
 * files in a per-test profile folder. It also checks the conversion and fallback rules that apply
 * on load. The constructor points GeneralAppSettings.DataPath at a new temporary folder and
 * selects profile profil1 inside it. Dispose restores the previous path, distribution URL and
 * profile, then deletes the folder. The dispatcher test reuses the LogTradeServer fixture for its
 * Update call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.DataTypes.EnumDefs;
using Fraktexport.Helpers;
using Fraktexport.Models;
using Xunit;

namespace Fraktexport.Tests
{
    /// <summary>
    /// Each test gets its own data folder: GeneralAppSettings.DataPath points at a new temporary
    /// folder and Defs.Instance names a profile in it, as /profile does.
    /// </summary>
    [Collection("Globals")]
    public class SettingsTests : IDisposable, IClassFixture<LogTradeStandInFixture>
    {
        private readonly string dataPath = Path.Combine(Path.GetTempPath(), "fe-settings-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the values in force
        /// before this test changes them.
        /// </summary>
        private readonly string oldDataPath = GeneralAppSettings.Instance.DataPath;
        private readonly string oldUrl = GeneralAppSettings.Instance.LogTradeDistrURL;
        private readonly LogTradeStandInFixture logTrade;

        public SettingsTests(LogTradeStandInFixture logTrade)
        {
            this.logTrade = logTrade;
            GeneralAppSettings.Instance.DataPath = dataPath;
            Defs.Instance = "profil1";
            Directory.CreateDirectory(Path.Combine(dataPath, "profil1"));
        }

        public void Dispose()
        {
            GeneralAppSettings.Instance.DataPath = oldDataPath;
            GeneralAppSettings.Instance.LogTradeDistrURL = oldUrl;
            Defs.Instance = string.Empty;
            Directory.Delete(dataPath, true);
        }

        [Fact]
        public void SaveThenLoadGivesTheSameSettingsInTheProfileFolder()
        {
            // Load first, so the test edits the settings object Load produced for the empty
            // profile; Save then writes that object to disk.
            Globals.Load();
            var s = Globals.Settings;
            s.CompanyPath = @"C:\Ftg\Demo";
            s.LogTradeDistrUserID = "user";
            s.ErpSystemSelected = ErpSystems.Figurator;
            s.StoreShipmentNumber = SaveShipmentNumbersMode.KolliTableIdentity;
            s.FraktExportPriceEstimationField = (int)gui.PriceQuoteField.OrderCargo;
            s.ShouldOpenLogtrade = ShouldOpenLogtradeMode.Ask;
            s.QueuePinned = true;
            s.LastWebUpdateCheck = new DateTime(2024, 5, 6, 7, 8, 9);
            s.PackageTranslations.Add(new PackageTranslationItem { VismaCode = "PALL", LTCode = "PLL" });
            s.DangerousArticles.Add(new DangerousArticleSettings { ArticleNo = "A1", Title = "Aceton" });
            s.SenderAddressPrefs.Name = "Avsändaren AB";
            Globals.Instance.ShipmentTemplates.Items.Add(new ShipmentTemplate { Title = "Standard", Code = "T1" });

            Globals.Save();
            // Replacing the templates with an empty model before Load means the template check at
            // the end passes only if Load read them back from disk.
            Globals.Instance.ShipmentTemplates = new ShipmentTemplateModel();
            Globals.Load();

            Assert.True(File.Exists(Path.Combine(dataPath, "profil1", "FraktExport.xml")));
            var l = Globals.Settings;
            // NotSame shows that Load built a new settings object, so every equality below comes
            // from the file.
            Assert.NotSame(s, l);
            Assert.Equal(@"C:\Ftg\Demo", l.CompanyPath);
            Assert.Equal("user", l.LogTradeDistrUserID);
            Assert.Equal(ErpSystems.Figurator, l.ErpSystemSelected);
            Assert.Equal(SaveShipmentNumbersMode.KolliTableIdentity, l.StoreShipmentNumber);
            Assert.Equal((int)gui.PriceQuoteField.OrderCargo, l.FraktExportPriceEstimationField);
            Assert.Equal(ShouldOpenLogtradeMode.Ask, l.ShouldOpenLogtrade);
            Assert.True(l.QueuePinned);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), l.LastWebUpdateCheck);
            Assert.Equal("PLL", l.PackageTranslations.Single().LTCode);
            Assert.Equal("Aceton", l.DangerousArticles.Single().Title);
            Assert.Equal("Avsändaren AB", l.SenderAddressPrefs.Name);
            Assert.Equal("T1", Globals.Instance.ShipmentTemplates.GetTemplates().Single().Code);
        }

        [Theory]
        [InlineData(105, SaveShipmentNumbersMode.LocalRemark)]
        [InlineData(0, SaveShipmentNumbersMode.ToClipBoard)]
        [InlineData(-1, SaveShipmentNumbersMode.KolliTableBatchno)]
        public void LoadConvertsTheOldShipmentNumberField(int oldField, SaveShipmentNumbersMode expected)
        {
            // Writes a settings file with the old field set and StoreShipmentNumber at
            // KolliTableBatchno. After Load, 105 becomes LocalRemark, 0 becomes ToClipBoard, and
            // -1 leaves KolliTableBatchno unchanged; in every case the old field reads -1
            // afterwards.
            FraktExportSettings.SerializeToXML(new List<FraktExportSettings>
            {
                new FraktExportSettings { FraktExportShipmentField = oldField, StoreShipmentNumber = SaveShipmentNumbersMode.KolliTableBatchno }
            }, Defs.SettingsFilename);

            Globals.Load();

            Assert.Equal(expected, Globals.Settings.StoreShipmentNumber);
            Assert.Equal(-1, Globals.Settings.FraktExportShipmentField);
        }

        [Fact]
        public void UnreadableSettingsFileGivesDefaults()
        {
            File.WriteAllText(Defs.SettingsFilename, "<inte xml");
            // A value set beforehand shows that Load replaced the settings with defaults, rather
            // than keeping the old object, when the file does not parse.
            Globals.Settings.CompanyPath = "gammal";

            Globals.Load();

            Assert.Equal(string.Empty, Globals.Settings.CompanyPath);
        }

        [Fact]
        public void DispatchersFromLogTradeAreSavedAndLoadedBack()
        {
            GeneralAppSettings.Instance.LogTradeDistrURL = logTrade.Server.DistributionUrl;
            var controller = LogtradeDispatcherController.TheController;
            var model = new DispatcherModels();

            // Update fills the model from the server and stamps LastUpdated. SaveModel and
            // LoadModel then round-trip it through the dispatchers file, and the order of
            // forwarders and products is kept.
            controller.Update(model);
            controller.SaveModel(Defs.LogTradeDispatchersFile, model);
            var loaded = controller.LoadModel(Defs.LogTradeDispatchersFile);

            Assert.True(model.LastUpdated > DateTime.Now.AddMinutes(-1));
            Assert.Equal(model.LastUpdated, loaded.LastUpdated);
            Assert.Equal(new[] { "FWDA", "FWDB" }, loaded.GetDispatchers().Select(d => d.ForwarderCode));
            Assert.Equal(new[] { "FWDA-PAKET", "FWDA-PALL" }, loaded.GetDispatchers()[0].Products.Select(p => p.ProductCode));
        }

        [Fact]
        public void MissingDispatchersFileGivesAnEmptyModelThatResetAccepts()
        {
            // With TheModel cleared and no dispatchers file in the fresh folder, Reset must build
            // an empty model rather than leave it null.
            LogtradeDispatcherController.TheController.TheModel = null;

            Globals.Reset();

            Assert.NotNull(LogtradeDispatcherController.TheController.TheModel);
            Assert.Empty(Globals.Dispatchers);
        }

        [Fact]
        public void ResetCompaniesPutsTheDefaultCompanyFirst()
        {
            Globals.Settings.CompanyPath = @"C:\Ftg\Huvud";
            // Only the two branch companies are saved. ResetCompanies puts a Default entry built
            // from Settings.CompanyPath in front, keeps saved fields such as the password, and
            // makes that first entry CurrentFTG, while RawMultiCompanies still holds just the two
            // saved entries.
            MultiCompaniesController.Instance.Save(Defs.MultiCompaniesFile, new List<CompanyModel>
            {
                new CompanyModel { CompanyName = "Filial 1", FTGPath = @"C:\Ftg\F1", CompanyPassword = "hemlis" },
                new CompanyModel { CompanyName = "Filial 2", FTGPath = @"C:\Ftg\F2" },
            });

            Globals.ResetCompanies();

            Assert.Equal(new[] { "Default", "Filial 1", "Filial 2" }, Globals.MultiCompanies.Select(c => c.CompanyName));
            Assert.True(Globals.MultiCompanies[0].DefaultCompany);
            Assert.Equal(@"C:\Ftg\Huvud", Globals.MultiCompanies[0].FTGPath);
            Assert.Equal("hemlis", Globals.MultiCompanies[1].CompanyPassword);
            Assert.Equal(2, Globals.Instance.RawMultiCompanies.Count);
            Assert.Same(Globals.MultiCompanies[0], Globals.CurrentFTG);
        }

        [Fact]
        public void PackageTranslatorMapsCodesBothWaysIgnoringCase()
        {
            // Codes are given in mixed case, and lookups ignore case in both directions and return
            // the mapped code upper-cased: Pall gives PLL and ct gives KARTONG. An unknown or null
            // code returns the fallback passed in.
            PackageTranslator.Init(new[]
            {
                new PackageTranslationItem { VismaCode = "pall", LTCode = "pll" },
                new PackageTranslationItem { VismaCode = "Kartong", LTCode = "CT" },
            });

            Assert.Equal("PLL", PackageTranslator.GetLogTradeValueFor("Pall", "?"));
            Assert.Equal("KARTONG", PackageTranslator.GetVismaValueFor("ct", "?"));
            Assert.Equal("?", PackageTranslator.GetVismaValueFor("XX", "?"));
            Assert.Equal("?", PackageTranslator.GetLogTradeValueFor(null, "?"));
        }
    }
}
