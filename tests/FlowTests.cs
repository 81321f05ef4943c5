using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BELNOLIO.Adk.Models;
using BELNOLIO.Helpers.AdkDataDefines;
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.DataTypes.Exceptions;
using Fraktexport.ErpProvider.Figurator.Services;
using Fraktexport.gui;
using Fraktexport.Helpers;
using Fraktexport.info.logtrade.webservices;
using Fraktexport.Models;
using LogTradeStandIn;
using Xunit;

namespace Fraktexport.Tests
{
    /// <summary>
    /// The LogTrade stand-in and a data folder holding its forwarder list, as a second start finds them.
    /// </summary>
    public sealed class FlowFixture : IDisposable
    {
        public FlowFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            LogTrade.Start(port);

            // The old data path is kept and restored in Dispose.
            savedDataPath = GeneralAppSettings.Instance.DataPath;
            DataPath = Path.Combine(Path.GetTempPath(), "flowtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataPath);
            GeneralAppSettings.Instance.DataPath = DataPath;
            GeneralAppSettings.Instance.LogTradeDistrURL = LogTrade.DistributionUrl;

            // The controller's model is updated and saved to LogTradeDispatchersFile inside the
            // new data folder, which is the file a second start reads.
            var controller = LogtradeDispatcherController.TheController;
            controller.Update(controller.TheModel);
            controller.SaveModel(Defs.LogTradeDispatchersFile, controller.TheModel);
            // LogTrade's package codes, as the program ships them.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SpeditorPackages.xml"), Defs.LogTradeSpeditorPackageCodesFile);
            // Reset runs last, after the data folder already holds both files.
            Globals.Reset();
        }

        private readonly string savedDataPath;

        public LogTradeServer LogTrade { get; } = new LogTradeServer();

        public string DataPath { get; }

        public void Dispose()
        {
            LogTrade.Stop();
            GeneralAppSettings.Instance.DataPath = savedDataPath;
            Directory.Delete(DataPath, true);
        }
    }

    /// <summary>
    /// The order flow of the primary window: load an order, send it, price quote and the queue.
    /// </summary>
    [Collection("Globals")]
    public class FlowTests : IClassFixture<FlowFixture>, IClassFixture<FiguratorStandInFixture>, IDisposable
    {
        /// <summary>
        /// This captures the Globals.Settings object at construction. Dispose writes the saved
        /// values back into this same object.
        /// </summary>
        private readonly FraktExportSettings settings = Globals.Settings;
        /// <summary>
        /// The seven values are stored by position. Their order in the constructor must match the
        /// casts in Dispose, index for index.
        /// </summary>
        private readonly object[] savedSettings;
        /// <summary>
        /// The field initializer runs before the constructor, so this keeps the list that was in
        /// place before the test replaced it.
        /// </summary>
        private readonly List<SpeditorSetting> savedMappings = FormMain.SpeditorSettings;
        private string company;

        public FlowTests(FlowFixture fixture, FiguratorStandInFixture figurator)
        {
            GeneralAppSettings.Instance.DataPath = fixture.DataPath;
            GeneralAppSettings.Instance.LogTradeDistrURL = fixture.LogTrade.DistributionUrl;
            savedSettings = new object[] { settings.ErpSystemSelected, settings.StoreShipmentNumber, settings.WarnIfDelivered, settings.FraktExportPriceEstimationField, settings.FraktExportUseDispatcherField, settings.FraktExportSetDeliveredFlagOnExport, settings.ExtraFeatureCargo };
            settings.StoreShipmentNumber = DataTypes.EnumDefs.SaveShipmentNumbersMode.LocalRemark;
            settings.FraktExportUseDispatcherField = (int)DispatcherFields.Dispatcher;
            FormMain.DisableGui = true;
            // Dispatcher "DHL" maps to FWDA-PAKET and "PN" to FWDB-EXPRESS, both with package type
            // PKT, plus the default entry. The list is new for each test, so a test may change it
            // freely.
            FormMain.SpeditorSettings = new List<SpeditorSetting>
            {
                new SpeditorSetting { Code = "DHL", ForwarderCode = "FWDA", ProductCode = "FWDA-PAKET", DefaultPackageType = "PKT" },
                new SpeditorSetting { Code = "PN", ForwarderCode = "FWDB", ProductCode = "FWDB-EXPRESS", DefaultPackageType = "PKT" },
                SpeditorSetting.GetDefaultInstance()
            };
            // All three queues are shared singletons and are emptied, so that counts and orders
            // can be asserted.
            QueueController.Instance.Queue.Clear();
            ErrorQueueController.Instance.Queue.Clear();
            ProcessedQueueController.Instance.Queue.Clear();

            // The window is loaded as when it is first shown: the forwarder list is bound.
            typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { EventArgs.Empty });
        }

        public void Dispose()
        {
            settings.ErpSystemSelected = (DataTypes.EnumDefs.ErpSystems)savedSettings[0];
            settings.StoreShipmentNumber = (DataTypes.EnumDefs.SaveShipmentNumbersMode)savedSettings[1];
            settings.WarnIfDelivered = (DataTypes.EnumDefs.WarnIfDelivered)savedSettings[2];
            settings.FraktExportPriceEstimationField = (int)savedSettings[3];
            settings.FraktExportUseDispatcherField = (int)savedSettings[4];
            settings.FraktExportSetDeliveredFlagOnExport = (bool)savedSettings[5];
            settings.ExtraFeatureCargo = (bool)savedSettings[6];
            FormMain.DisableGui = false;
            FormMain.SpeditorSettings = savedMappings;
            if (company != null)
            {
                FormMain2.DisconnectAdk();
                Directory.Delete(company, true);
            }
        }

        /// <summary>
        /// This is the static primary window that every test works on.
        /// </summary>
        private static FormMain2 Form => FormMain.FrmPrimary;

        /// <summary>
        /// This reads FormMain2's private "shipment" field. The tests expect it to be null after a
        /// failed load or after a send.
        /// </summary>
        private static Shipment LoadedShipment => (Shipment)typeof(FormMain2).GetField("shipment", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        /// <summary>
        /// This copies the private goodsItems collection into an array, so repeated Select calls
        /// see one snapshot.
        /// </summary>
        private static GoodsItemModel[] LoadedGoodsItems =>
            ((IEnumerable<GoodsItemModel>)typeof(FormMain2).GetField("goodsItems", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).ToArray();

        /// <summary>
        /// This works like DialogTests.UseSampleCompany, but keeps the copy's path in company so
        /// that Dispose disconnects ADK and deletes it.
        /// </summary>
        private void UseVisma([CallerFilePath] string thisFile = "")
        {
            string source = Path.Combine(Path.GetDirectoryName(thisFile), "..", "stubs", "AdkNet4Wrapper", "SampleCompany");
            company = Path.Combine(Path.GetTempPath(), "flowtests-ftg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(company);
            foreach (var file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(company, Path.GetFileName(file)));

            settings.ErpSystemSelected = DataTypes.EnumDefs.ErpSystems.Visma;
            Globals.CurrentFTG = new CompanyModel { CompanyName = "Exempelföretaget AB", FTGPath = company, CompanyUsername = string.Empty, CompanyPassword = string.Empty };
        }

        private void UseFigurator()
        {
            settings.ErpSystemSelected = DataTypes.EnumDefs.ErpSystems.Figurator;
            // Other tests deliver orders on the same stand-in.
            settings.WarnIfDelivered = DataTypes.EnumDefs.WarnIfDelivered.Never;
            Globals.CurrentFTG = new CompanyModel { CompanyName = "Figurator", FTGPath = "1", CompanyUsername = "lager", CompanyPassword = "frakt123" };
        }

        private static string LocalRemark(double orderNo)
        {
            // The order is opened by its key, with 1001d becoming "1001". The assertion fails if
            // the order is missing.
            using (var order = new Order())
            {
                Assert.True(order.MatchOnKeyField(orderNo.ToString()));
                return order.Local_remark;
            }
        }

        [Fact]
        public void RunExport_Visma_FillsTheShipmentFromTheOrder()
        {
            UseVisma();

            Form.RunExport(company, "1001", true);

            var shipment = LoadedShipment;
            var recipient = shipment.ShipmentAddresses.Single(a => a.AddressType == AddressType.Recipient);
            // The recipient comes from the order's delivery address and includes its email.
            Assert.Equal("Bygghandeln, lager 2", recipient.Name);
            Assert.Equal("Lagervägen 8", recipient.Address1);
            Assert.Equal("50464", recipient.ZipCode);
            Assert.Equal("Borås", recipient.City);
            Assert.Equal("SE", recipient.CountryCode);
            Assert.Equal("anna@bygghandeln.example", recipient.Email);
            // The order's dispatcher code resolves through the mappings set in the constructor to
            // FWDA-PAKET.
            Assert.Equal("FWDA-PAKET", shipment.ProductCode);
            Assert.Equal("Exempelföretaget AB", shipment.ShipmentAddresses.Single(a => a.AddressType == AddressType.Sender).Name);
            // The kolli table's two packages of the order.
            Assert.Equal(new[] { 12.5m, 6m }, LoadedGoodsItems.Select(g => g.GrossWeight));
            Assert.All(LoadedGoodsItems, g => Assert.Equal("PKT", g.TypeOfPackageCode));
        }

        [Fact]
        public void RunExport_Figurator_FillsTheShipmentFromTheOrder()
        {
            UseFigurator();

            // For Figurator, the company's FTGPath "1" is passed where Visma takes a folder.
            Form.RunExport(Globals.CurrentFTG.FTGPath, "1002", true);

            var shipment = LoadedShipment;
            // No delivery address on the order: the invoice address is the recipient.
            var recipient = shipment.ShipmentAddresses.Single(a => a.AddressType == AddressType.Recipient);
            Assert.Equal("Trädgårdsmästarna HB", recipient.Name);
            Assert.Equal("Rosenvägen 8", recipient.Address1);
            Assert.Equal("52141", recipient.ZipCode);
            Assert.Equal("Falköping", recipient.City);
            Assert.Equal("FWDB-EXPRESS", shipment.ProductCode);
            Assert.Equal("Exempelbolaget AB", shipment.ShipmentAddresses.Single(a => a.AddressType == AddressType.Sender).Name);
            // No shipping info on the order: one row summed from the articles of its own journal,
            // 4 × 4.1 kg, not of order 11002's, which the journal search for "1002" finds first.
            var row = Assert.Single(LoadedGoodsItems);
            Assert.Equal(16.4m, row.GrossWeight);
            // The summed row counts as one package.
            Assert.Equal(1, row.NumberOfPackages);

            // A shipping info with no weight: the forwarder's default weight.
            FiguratorService.CreateOrderShippingInfoSync(FiguratorController.GetOrderFromFigurator("1004"), new Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Models.BelnolioOrderShippingInfo { SalesOrderId = "1004", Colli = 1 });
            // Every mapping's default weight is set to 3 kg. The list belongs to this test alone.
            FormMain.SpeditorSettings.ForEach(s => s.DefaultWeight = 3m);
            Form.RunExport(Globals.CurrentFTG.FTGPath, "1004", true);
            Assert.Equal(3m, Assert.Single(LoadedGoodsItems).GrossWeight);
        }

        [Fact]
        public void RunExport_UnknownOrder_LeavesNoShipmentToSend()
        {
            UseVisma();
            // Order 1001 is loaded first, so there is a shipment for the failed load of 1999 to
            // clear.
            Form.RunExport(company, "1001", true);

            Assert.Throws<VismaGetOrderException>(() => Form.RunExport(company, "1999", true));

            Assert.Null(LoadedShipment);
            // Once the failed load has cleared the shipment, sending throws
            // NoShipmentInGUIException.
            Assert.Throws<NoShipmentInGUIException>(() => Form.SendToLogTrade("1999"));

            // A queued order of a company that cannot be opened: its load fails.
            Globals.CurrentFTG = new CompanyModel { CompanyName = "Saknas", FTGPath = company + "-saknas", CompanyUsername = string.Empty, CompanyPassword = string.Empty };
            // The open connection is dropped, so the next load has to open the missing folder.
            FormMain2.DisconnectAdk();
            Assert.ThrowsAny<Exception>(() => Form.ExportToGUI(new CommandLineParams { OrderNr = "1001" }));
        }

        [Fact]
        public void RunExport_DeliveredOrderWithWarnIfDeliveredAlways_IsNotLoaded()
        {
            UseVisma();
            // Order 1003 of the sample company counts as delivered. With Always, the load is
            // cancelled and no shipment is kept.
            settings.WarnIfDelivered = DataTypes.EnumDefs.WarnIfDelivered.Always;

            Assert.Throws<CancelException>(() => Form.RunExport(company, "1003", true));

            Assert.Null(LoadedShipment);
        }

        [Fact]
        public void RunExport_DangerousArticleOnTheOrder_AddsTheDangerousGoodsService()
        {
            UseVisma();
            var saved = settings.DangerousArticles;
            // The register lists the article in lower case. The try/finally restores the original
            // list even when RunExport throws.
            settings.DangerousArticles = new List<DangerousArticleSettings> { new DangerousArticleSettings { ArticleNo = "a-300" } };
            try
            {
                Form.RunExport(company, "1002", true);
            }
            finally
            {
                settings.DangerousArticles = saved;
            }

            // GetShipment is private and invoked by reflection. Its DangerousMap holds one line
            // for "A-300" with quantity 2.
            var model = (ShipmentModel)typeof(FormMain2).GetMethod("GetShipment", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, null);
            var tuple = Assert.Single(model.DangerousMap);
            Assert.Equal("A-300", tuple.Line);
            Assert.Equal(2d, tuple.Qty);
            var services = (IEnumerable<ShipmentServiceHelper>)typeof(FormMain2).GetField("transportServices", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            // The single transport service added is the generic dangerous-goods one.
            Assert.Equal(typeof(GenericForwarderDangerousGoodsService), Assert.Single(services).ControllerType);
        }

        [Fact]
        public void SendToLogTrade_Visma_TheShipmentNumberGoesToTheLocalRemark()
        {
            UseVisma();
            Form.RunExport(company, "1001", true);

            Form.SendToLogTrade("1001");

            // The remark holds the booked number, "700" followed by five digits. The shipment is
            // cleared after the send.
            Assert.Matches(@"^700\d{5}$", LocalRemark(1001));
            Assert.Null(LoadedShipment);
        }

        [Fact]
        public void SendToLogTrade_Figurator_TheShipmentNumberGoesToTheShippingInfo()
        {
            UseFigurator();
            // The order is posted as delivered before the shipping info is written to its packing list.
            settings.FraktExportSetDeliveredFlagOnExport = true;
            Form.RunExport(Globals.CurrentFTG.FTGPath, "1001", true);

            Form.SendToLogTrade("1001");

            var infos = FiguratorService.GetOrderShippingInfosSync(FiguratorController.GetOrderFromFigurator("1001"), 1, 50);
            // At least one shipping info of order 1001 has a TrackID starting with "700".
            Assert.Contains(infos, i => i.TrackID != null && i.TrackID.StartsWith("700"));
        }

        [Fact]
        public void SendToLogTrade_Refused_ShowsLogTradesMessagesAndWritesNothingBack()
        {
            UseVisma();
            FormMain.SpeditorSettings.Single(s => s.Code == "PN").ProductCode = "FWDX-OKAND";
            FormMain.SpeditorSettings.Single(s => s.Code == "PN").ForwarderCode = "FWDX";
            Form.RunExport(company, "1002", true);

            Assert.Throws<LogTradeValidationException>(() => Form.SendToLogTrade("1002"));

            // The refusal's texts are shown in the single ListBox of the LogTrade messages window.
            var messages = FormMain.FrmLogtradeMessages.Controls.OfType<ListBox>().Single().Items.Cast<string>();
            Assert.Contains("Produktkod saknas", messages);
            // Nothing is written back, so the remark stays empty.
            Assert.Equal(string.Empty, LocalRemark(1002));
        }

        [Fact]
        public void PriceQuoteButton_WritesTheQuoteToTheOrdersFreightField()
        {
            UseVisma();
            // The quote is written to the order's freight (Cargo) field.
            settings.FraktExportPriceEstimationField = (int)PriceQuoteField.OrderCargo;
            Form.RunExport(company, "1001", true);
            var button = (Button)Form.Controls.Find("buttonPriceQuote", true).Single();

            // The protected OnClick raises the Click event, so the button's handler runs as it
            // would for a real click.
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });

            // A second quote is asked for the same loaded shipment, and its price is the value
            // expected in the Cargo field.
            var quote = new WebServices().GetPriceQuote(LogtradeConnectionHelper.CreateAuthentication(), LoadedShipment);
            Assert.True(quote.Success);
            using (var order = new Order())
            {
                Assert.True(order.MatchOnKeyField("1001"));
                Assert.Equal((double)quote.PriceQuote, order.AsDouble(OrderField.Cargo));
                // Field 56 set to 1 asks for the quote plus the forwarder's percentage; none is set.
                order.SetAsDouble(OrderField.Cargo, 1);
                order.UpdateRecord();
            }
            // With ExtraFeatureCargo on and Cargo set to 1, the second click must still write the
            // plain quote.
            settings.ExtraFeatureCargo = true;

            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });

            using (var order = new Order())
            {
                Assert.True(order.MatchOnKeyField("1001"));
                Assert.Equal((double)quote.PriceQuote, order.AsDouble(OrderField.Cargo));
            }
        }

        [Fact]
        public void SendAllButton_SendsTheLoadedOrderAndThenTheQueue()
        {
            UseVisma();
            Form.RunExport(company, "1001", true);
            // Order 1002 is queued behind the order already loaded in the window.
            ApplicationController.Instance.Enqueue("1002", true, true);
            var button = (Button)Form.Controls.Find("btnSendAll", true).Single();

            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });

            Assert.Empty(QueueController.Instance.Queue);
            Assert.Empty(ErrorQueueController.Instance.Queue);
            // The loaded order is processed first and the queued one after it. Both end up with a
            // shipment number in their remark.
            Assert.Equal(new[] { "1001", "1002" }, ProcessedQueueController.Instance.Queue.Select(p => p.OrderNr));
            Assert.Matches(@"^700\d{5}$", LocalRemark(1001));
            Assert.Matches(@"^700\d{5}$", LocalRemark(1002));
        }

        [Fact]
        public void CommandLineQueue_SendsEachOrderAndAFailingOneGoesToTheErrorQueue()
        {
            UseVisma();
            // The loop below needs the primary window to exist.
            Assert.NotNull(Form);
            foreach (var id in new[] { "1999", "1001" })
            {
                // As FormMain.EnqueueFromCommandLine queues and runs a command line.
                var param = CommandLineParams.Parse(new[] { "FraktExport.exe", "/id", id, "/tologtrade", "/nogui" });
                // The parsed fields are passed on exactly as the command line set them, with "/id"
                // giving OrderNr.
                ApplicationController.Instance.Enqueue(param.OrderNr, param.SendToLogtrade, param.DisableGui, param.Shutdown, param.UnlockGui, param.PrinterQueueId);
            }

            // Execution has to be claimed before the queue is processed. The finally block
            // releases it even when processing throws.
            Assert.True(ApplicationController.Instance.TryStartExecute());
            try
            {
                // Order 1999 does not exist in the sample company, so it fails and moves to the
                // error queue. Processing still goes on to 1001.
                ApplicationController.Instance.ProcessNextItemInQueueRecursive(true);
            }
            finally
            {
                ApplicationController.Instance.StopExecute();
            }

            Assert.Empty(QueueController.Instance.Queue);
            Assert.Equal("1999", Assert.Single(ErrorQueueController.Instance.Queue).OrderNr);
            Assert.Equal("1001", Assert.Single(ProcessedQueueController.Instance.Queue).OrderNr);
            Assert.Matches(@"^700\d{5}$", LocalRemark(1001));
        }
    }
}
