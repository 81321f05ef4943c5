using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fraktexport.Controllers;
using Fraktexport.Dialogs;
using Fraktexport.Models;
using Fraktexport.info.logtrade.webservices;
using LogTradeStandIn;
using OfficeOpenXml;
using Xunit;

namespace Fraktexport.Tests
{
    /// <summary>
    /// The dialogs as the menus open them: settings, tracking and dangerous goods. Each test uses
    /// its own data folder and a copy of the ADK stand-in's sample company; the LogTrade stand-in
    /// runs on a free port on 127.0.0.1.
    /// </summary>
    public class DialogTests : IClassFixture<LogTradeStandInFixture>
    {
        private readonly LogTradeServer logTrade;

        /// <summary>
        /// xUnit builds a new instance of this class for each test, so this setup runs before every
        /// test.
        /// </summary>
        public DialogTests(LogTradeStandInFixture fixture)
        {
            logTrade = fixture.Server;
            GeneralAppSettings.Instance.LogTradeDistrURL = logTrade.DistributionUrl;
            GeneralAppSettings.Instance.LogTradeControlTowerURL = logTrade.ControlTowerUrl;
            // Each test gets a new, empty data folder, set before Globals.Load and
            // LoadSpeditorSettings run below.
            GeneralAppSettings.Instance.DataPath = NewFolder();
            Defs.Instance = string.Empty;
            Globals.Load();
            // The list is cleared, then refilled by FormMain's private static
            // LoadSpeditorSettings, which is called by reflection. The first test uses the same
            // pair to read back what the dialog saved.
            FormMain.SpeditorSettings = null;
            InvokeFormMain("LoadSpeditorSettings");
        }

        [Fact]
        public void Settings_DispatcherMappingSavedInTheDialog_IsWhatLoadSpeditorSettingsReadsBack()
        {
            UseSampleCompany();
            LogtradeDispatcherController.TheController.Update(LogtradeDispatcherController.TheController.TheModel);
            ProductItem product;

            using (var form = new FormSettings2())
            {
                form.Show();
                // The third tab (index 2) is selected before adding a mapping, as a user would do
                // it.
                Find<TabControl>(form, "tabControl1").SelectedIndex = 2;
                Find<Button>(form, "AddDispatcherBtn").PerformClick();
                var codes = Find<ComboBox>(form, "CBDispatcherCode");
                // Single throws unless exactly one candidate has the code "PN".
                codes.SelectedItem = codes.Items.Cast<CandidateModel>().Single(x => x.Code == "PN");
                var products = Find<ComboBox>(form, "CBLogtradeProduct");
                // The last product is picked and kept, so it can be compared with the mapping
                // after the reload.
                products.SelectedIndex = products.Items.Count - 1;
                product = (ProductItem)products.SelectedItem;
                Find<Button>(form, "OKBtn").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // The mapping is read back the way a new start would read it: the in-memory list is
            // dropped and LoadSpeditorSettings runs again.
            FormMain.SpeditorSettings = null;
            InvokeFormMain("LoadSpeditorSettings");
            // Assert.Single with a predicate also fails if the save left two "PN" mappings.
            var mapping = Assert.Single(FormMain.SpeditorSettings, x => x.Code == "PN");
            Assert.Equal(product.ForwarderCode, mapping.ForwarderCode);
            Assert.Equal(product.ProductCode, mapping.ProductCode);
        }

        [Fact]
        public void Settings_Cancel_DropsWhatTheDialogChanged()
        {
            using (var form = new FormSettings2())
            {
                form.Show();
                Find<TabControl>(form, "tabControl1").SelectedIndex = 2;
                Find<Button>(form, "AddDispatcherBtn").PerformClick();
                Find<ComboBox>(form, "CBDispatcherCode").Text = "NY";
                Find<ComboBox>(form, "CBDispatcherField").SelectedValue = (int)DataTypes.DispatcherFields.TermsOfDelivery;
                // The shared list already holds the new "NY" row while the dialog is open, so the
                // assertion after Cancel shows the dialog undoes it.
                Assert.Contains(FormMain.SpeditorSettings, x => x.Code == "NY");
                Find<Button>(form, "CancelBtn").PerformClick();
                form.Close();
            }

            Assert.DoesNotContain(FormMain.SpeditorSettings, x => x.Code == "NY");
            // The dispatcher field is back to Dispatcher, although TermsOfDelivery was chosen in
            // the dialog.
            Assert.Equal((int)DataTypes.DispatcherFields.Dispatcher, Globals.Settings.FraktExportUseDispatcherField);
        }

        [Fact]
        public void Settings_VismaConnectionTest_ReportsTheSampleCompanysName()
        {
            // The company path is set to the copy, so the connection test opens that copy.
            Globals.Settings.CompanyPath = UseSampleCompany();

            using (var form = new FormSettings2())
            {
                form.Show();
                Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                // This is registered before the click, because PerformClick returns only once any
                // message box it opens is closed.
                WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.Close());
                Find<Button>(form, "BtnTestConnection").PerformClick();

                Assert.Equal("Exempelföretaget AB", Find<TextBox>(form, "TBCompanyName").Text);
            }
        }

        [Fact]
        public void TraceOrder_ListsTheBookedOrdersKolliRowsWithShipmentNumberAndControlTowerStatus()
        {
            UseSampleCompany();
            // The booking is made straight through the web-service client. Its ShipmentNumber is
            // then written to the kolli rows, as a real booking would write it back.
            var auth = new Authorization { UserId = "user", Password = "pw", LicenseNumber = "1", ApplicationId = "app", Locale = LocaleEnum.sv };
            var booked = new WebServices().CreateShipment(auth, ShipmentCommandEnum.Create, ShipmentActionEnum.Prepare, new Shipment
            {
                ProductCode = "FWDA-PAKET",
                ShipmentDate = DateTime.Now,
                ShipmentAddresses = new[]
                {
                    new ShipmentAddress { AddressType = AddressType.Sender, Name = "Exempelföretaget AB", Address1 = "Gatan 1", ZipCode = "11122", City = "Stockholm", CountryCode = "SE" },
                    new ShipmentAddress { AddressType = AddressType.Recipient, Name = "Bygghandeln i Borås AB", Address1 = "Allégatan 12", ZipCode = "50330", City = "Borås", CountryCode = "SE" },
                },
                GoodsItems = new[] { new GoodsItem { NumberOfPackages = 2, TypeOfPackageCode = "PKT", GrossWeight = 18.5m } },
            });

            // The write-back of a booking with the shipment number in the kolli table's batch number.
            FormMain2.CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);
            // Each kolli row of order 1001 gets the shipment number through StoreBatchNoOnly, all
            // inside one ADK connect/disconnect pair.
            using (var kolli = new KolliController())
            {
                foreach (var row in KolliController.GetKollisForOrder(1001))
                {
                    row.BatchNumber = booked.ShipmentNumber;
                    Assert.True(kolli.StoreBatchNoOnly(row));
                }
            }
            // The ADK connection is released before the trace form searches the order.
            FormMain2.DisconnectAdk();

            using (var form = new FormTraceOrder())
            {
                form.Show();
                Find<TextBox>(form, "TBOrderNo").Text = "1001";
                Find<Button>(form, "SearchBtn").PerformClick();

                var rows = Find<DataGridView>(form, "DGKolli").Rows.Cast<DataGridViewRow>().ToList();
                // Kolli numbers 1 and 2 come back in that order. Every row carries the booked
                // shipment number and the control-tower status "Skapad".
                Assert.Equal(new object[] { 1, 2 }, rows.Select(r => r.Cells["ColKolliNo"].Value));
                Assert.All(rows, r => Assert.Equal(booked.ShipmentNumber, r.Cells["ColShipmentNo"].Value));
                Assert.All(rows, r => Assert.Equal("Skapad", r.Cells["ColStatus"].Value));
            }
        }

        [Fact]
        public void DangerousGoods_SplittingARow_GivesTheRowsTheSplitDialogAsksFor()
        {
            // Ten packages are split into 3 rows of 3, so the first row keeps the remaining 4.
            // Weight follows the packages at 5 kg each (20, 15, 15) and volume at 0.1 m³ each
            // (0.4, 0.3, 0.3).
            var model = SplitViaDialog(10, "3", "3");

            Assert.Equal(new[] { 4, 3, 3 }, model.Items.Select(x => x.NumberOfPackages));
            Assert.Equal(new[] { 20m, 15m, 15m }, model.Items.Select(x => x.GrossWeight));
            Assert.Equal(new[] { 0.4m, 0.3m, 0.3m }, model.Items.Select(x => x.NetVolume));
            Assert.All(model.Items, x => Assert.Equal("1263", x.UNNumber));
            Assert.All(model.Items, x => Assert.Equal("Lacknafta 5 l", x.Description));
        }

        [Fact]
        public void DangerousGoods_Split_SharesEvenlyWithoutACountPerRow_AndRefusesTooFewPackages()
        {
            // With an empty per-row box, 10 packages over 4 rows give 3, 3, 2, 2, and the first
            // rows take the 2 left over.
            Assert.Equal(new[] { 3, 3, 2, 2 }, SplitViaDialog(10, "4", "").Items.Select(x => x.NumberOfPackages));

            // Three rows of 5 need 15 packages, but only 10 exist. The row stays whole: 10
            // packages and 50 kg.
            var refused = SplitViaDialog(10, "3", "5");
            var row = Assert.Single(refused.Items);
            Assert.Equal(10, row.NumberOfPackages);
            Assert.Equal(50m, row.GrossWeight);

            // With no row count the split dialog warns and stays open.
            using (var dialog = new SplitDangerousGoodsRowDetailsDialog())
            {
                // This dialog is shown modeless on its own, so PerformClick returns and
                // DialogResult can be read. None means it did not close.
                dialog.Show();
                WhenShown(m => m.GetType().Name == "MessageBoxForm", m => m.Close());
                Find<Button>(dialog, "SplitRowBtn").PerformClick();
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        }

        [Fact]
        public void SearchOrder_QueueBeforeAnySearch_QueuesNothingAndStaysOpen()
        {
            UseSampleCompany();
            // The queue belongs to a shared singleton, so it is emptied first, and then the empty
            // assertion proves the click added nothing.
            QueueController.Instance.Queue.Clear();
            using (var form = new FormSearchOrder())
            {
                form.Show();
                Find<Button>(form, "AddToQueueAndCloseBtn").PerformClick();

                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Empty(QueueController.Instance.Queue);
            }
        }

        [Fact]
        public void DangerousGoods_ArticleNumberOfTheRegister_FillsTheRowFromTheArticle()
        {
            var article = new DataTypes.DangerousArticleSettings { ArticleNo = "A-300", Title = "Lacknafta 5 l" };
            // Each value goes into the FieldName of the article's setting.
            article.UNNumber.FieldName = "1263";
            article.PackingGroup.FieldName = "III";
            article.MarinePollutant.FieldName = "Ja";
            article.TunnelRestrictions.FieldName = "D/E";
            Globals.Settings.DangerousArticles.Add(article);
            var model = new DangerousGoodsItemsEditModel();
            // The row held another article before.
            model.Items.Add(new DangerousGoodsItemModel { TunnelRestrictions = "B" });

            using (var form = new DangerousGoodsItemsForm())
            {
                // DataSource is bound before ArticleNo is set. The lower-case "a-300" still finds
                // the register's "A-300", and "Ja" becomes MarinePollutant true.
                form.DataSource = model;
                model.Items[0].ArticleNo = "a-300";
            }

            Assert.Equal("1263", model.Items[0].UNNumber);
            Assert.Equal("III", model.Items[0].PackingGroup);
            Assert.Equal("Lacknafta 5 l", model.Items[0].Description);
            Assert.True(model.Items[0].MarinePollutant);
            Assert.Equal("D/E", model.Items[0].TunnelRestrictions);
        }

        [Fact]
        public void DangerousGoods_ExcelImport_ReadsTheSheetsRows()
        {
            // The workbook is built with EPPlus: headers in row 1 and one data row in row 2. It
            // includes an unknown column, which the import must pass over.
            string file = Path.Combine(NewFolder(), "farligtgods.xlsx");
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                var sheet = package.Workbook.Worksheets.Add("Farligt gods");
                object[] headers = { "Artikelnr", "UN-nr:", "Officiell ämnesbetäckning", "Antal kolli", "Bruttovikt", "IMDG Marinrisk (MP)", "Okänd kolumn" };
                // The double 12.5 in the sheet comes back as the decimal 12.5m in GrossWeight.
                object[] values = { "A-300", "1263", "FÄRG", 2, 12.5, "Ja", "x" };
                for (int col = 0; col < headers.Length; col++)
                {
                    sheet.Cells[1, col + 1].Value = headers[col];
                    sheet.Cells[2, col + 1].Value = values[col];
                }
                package.Save();
            }

            var model = new DangerousGoodsItemsEditModel();
            using (var form = new DangerousGoodsItemsForm())
            {
                form.DataSource = model;
                // ImportFromExcel returns a Task, and Pump keeps the message loop running until
                // that task ends.
                Pump(form.ImportFromExcel(file));
            }

            var item = Assert.Single(model.Items);
            Assert.Equal("A-300", item.ArticleNo);
            Assert.Equal("1263", item.UNNumber);
            Assert.Equal("FÄRG", item.IdentificationName);
            Assert.Equal(2, item.NumberOfPackages);
            Assert.Equal(12.5m, item.GrossWeight);
            Assert.True(item.MarinePollutant);
        }

        /// <summary>
        /// One dangerous-goods row of the given packages (5 kg and 0.1 m³ a package) split through
        /// the form's split button, with the split dialog's boxes filled as given.
        /// </summary>
        private static DangerousGoodsItemsEditModel SplitViaDialog(int packages, string rows, string piecesPerRow)
        {
            // Per package the row carries 5 kg gross, 4 kg net and 0.1 m³. For 10 packages that is
            // 50 kg, 40 kg and 1 m³.
            var model = new DangerousGoodsItemsEditModel();
            model.Items.Add(new DangerousGoodsItemModel { ArticleNo = "A-300", Description = "Lacknafta 5 l", UNNumber = "1263", NumberOfPackages = packages, GrossWeight = 5m * packages, NetWeight = 4m * packages, NetVolume = 0.1m * packages });

            using (var form = new DangerousGoodsItemsForm())
            {
                form.DataSource = model;
                form.Show();
                // The split dialog is modal, so the form's click below blocks. This callback fills
                // the dialog's boxes and clicks its split button from inside the dialog's own
                // loop. A second WhenShown is registered before that inner click, to close any
                // message box it raises.
                WhenShown(f => f is SplitDangerousGoodsRowDetailsDialog, f =>
                {
                    Find<TextBox>(f, "NumRowsTB").Text = rows;
                    Find<TextBox>(f, "DesiredPcsPerRowTB").Text = piecesPerRow;
                    WhenShown(m => m.GetType().Name == "MessageBoxForm", m => m.Close());
                    Find<Button>(f, "SplitRowBtn").PerformClick();
                });
                Find<Button>(form, "SplitRowBtn").PerformClick();
            }
            return model;
        }

        /// <summary>Runs act on the first shown form that matches, from the running message loop.</summary>
        internal static Timer WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A WinForms Timer ticks on the UI thread, every 50 ms here, so it keeps firing while
            // a modal dialog runs its loop. If no form ever matches, it keeps ticking.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    // The timer is stopped and disposed before act runs, so a modal window that
                    // act opens cannot trigger it again.
                    timer.Stop();
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
            return timer;
        }

        private static void Pump(Task task)
        {
            // Pumping stops after 30 seconds. After that, GetResult waits on an unfinished task,
            // or rethrows the exception of a faulted one.
            var until = DateTime.Now.AddSeconds(30);
            while (!task.IsCompleted && DateTime.Now < until)
            {
                // DoEvents processes pending window messages, so continuations posted to the UI
                // thread can run while this thread waits.
                Application.DoEvents();
            }
            task.GetAwaiter().GetResult();
        }

        internal static T Find<T>(Control root, string name) where T : Control
        {
            // The search covers all nested controls (true). Single throws if the name matches no
            // control or more than one.
            return (T)root.Controls.Find(name, true).Single();
        }

        private static void InvokeFormMain(string staticMethod)
        {
            // Only non-public static methods are looked up. The method is invoked with no target
            // and no arguments.
            typeof(FormMain).GetMethod(staticMethod, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
        }

        /// <summary>A copy of the ADK stand-in's sample company, made the current company.</summary>
        internal static string UseSampleCompany([CallerFilePath] string thisFile = "")
        {
            // CallerFilePath is the compile-time path of this source file, so the sample company
            // is found in the source tree rather than beside the built test assembly.
            string source = Path.Combine(Path.GetDirectoryName(thisFile), "..", "stubs", "AdkNet4Wrapper", "SampleCompany");
            string company = NewFolder();
            // Only the top-level files of the folder are copied; subfolders are not.
            foreach (var file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(company, Path.GetFileName(file)));
            }
            // The current company is the copy, with an empty username and password.
            Globals.CurrentFTG = new CompanyModel { CompanyName = "Exempelföretaget AB", FTGPath = company, CompanyUsername = string.Empty, CompanyPassword = string.Empty };
            return company;
        }

        private static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no dashes, so the folder name holds no
            // separators.
            string folder = Path.Combine(Path.GetTempPath(), "dialogtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
