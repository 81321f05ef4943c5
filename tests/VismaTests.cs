/*
 * Runs the Visma order path through the ADK wrapper against a fresh copy of the sample company for
 * each test. The constructor copies the company into a temporary folder, selects Visma as the ERP,
 * makes the copy the current company and connects to it; Dispose disconnects and deletes the copy.
 * The tests cover order search and lookup, number formatting, the delivered flag and kolli rows.
 * They also cover how StoreLogtradeShipmentInfo writes package numbers, shipment numbers and goods
 * items back as kolli rows or the local remark, chosen by the three store modes SetStoreModes
 * sets. Expected numbers are the sample company's, for example two kolli rows on 1001, one on 1003
 * and none on 1002.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.info.logtrade.webservices;
using Fraktexport.Models;
using Xunit;
using static AdkNet4Wrapper.Api;
using EnumDefs = Fraktexport.DataTypes.EnumDefs;

namespace Fraktexport.Tests
{
    /// <summary>
    /// The Visma path over the ADK stand-in, each test on its own copy of the sample company.
    /// </summary>
    [Collection("Globals")]
    public class VismaTests : IDisposable
    {
        /// <summary>
        /// Path of this test's private copy of the company; writes go there, so no test sees
        /// another's changes.
        /// </summary>
        private readonly string company;

        public VismaTests()
        {
            company = CopySampleCompany();
            Globals.Settings.ErpSystemSelected = EnumDefs.ErpSystems.Visma;
            Globals.Settings.FraktExportUseDispatcherField = (int)DispatcherFields.Dispatcher;
            Globals.CurrentFTG = new CompanyModel { CompanyName = "Exempelföretaget AB", FTGPath = company, CompanyUsername = string.Empty, CompanyPassword = string.Empty };
            // Connects the ADK to the copy with empty credentials; the Order, KolliController and
            // ApplicationController calls in the tests work on this open company.
            FormMain2.CheckAndConnectAdk(company, string.Empty, string.Empty);
        }

        public void Dispose()
        {
            // Disconnects before the delete, so the folder is not removed while the company is
            // still open.
            FormMain2.DisconnectAdk();
            Directory.Delete(company, true);
        }

        [Theory]
        [InlineData(false, null, null, null, new double[] { 1001, 1002, 1004, 1005 })]
        [InlineData(false, false, null, null, new double[] { 1001, 1002, 1005 })]
        [InlineData(null, null, true, null, new double[] { 1003 })]
        [InlineData(null, null, null, "DHL", new double[] { 1001, 1003, 1005 })]
        public void SearchOrders_KeepsTheOrdersTheSearchSettingsAskFor(bool? delivered, bool? cancelled, bool? invoiced, string dispatcher, double[] expected)
        {
            // A null flag leaves that property unfiltered. Traced on the sample data: Delivered
            // false drops 1003, adding Cancelled false also drops 1004, Invoiced true leaves only
            // 1003, and dispatcher DHL keeps 1001, 1003 and 1005.
            var found = new VismaOrderController().SearchOrders(new VismaOrderSearchModel
            {
                Delivered = delivered,
                Cancelled = cancelled,
                Invoiced = invoiced,
                Dispatcher = dispatcher,
                MaxSearchResultSize = 20,
                SortOrder = ADK_SORT_ORDER.Order_FirstSort,
            });

            Assert.Equal(expected, found.Select(o => o.OrderNumber));
        }

        [Fact]
        public void SearchOrders_FromAnOrderNumber_StartsThereAndGoesOnInTheSortOrder()
        {
            var search = new VismaOrderSearchModel { MaxSearchResultSize = 20, SortOrder = ADK_SORT_ORDER.Order_delivered_FirstSort, OrderNumber = "1002" };

            // Not delivered first, then the delivered order 1003.
            Assert.Equal(new double[] { 1002, 1004, 1005, 1003 }, new VismaOrderController().SearchOrders(search).Select(o => o.OrderNumber));
        }

        [Fact]
        public void MatchOnKeyField_FindsAnOrderByNumberAndMissesAnAbsentOne()
        {
            // MatchOnKeyField positions the record on the matching order and loads its fields; a
            // number not in the company returns false.
            using (var order = new Order())
            {
                Assert.True(order.MatchOnKeyField("1002"));
                Assert.Equal(1002, order.Document_number);
                Assert.Equal("K200", order.Customer_number);

                Assert.False(order.MatchOnKeyField("1999"));
            }
        }

        [Theory]
        [InlineData("1002", "1002")]
        [InlineData(" 1002 ", "1002")]
        [InlineData("1 002", "1002")]
        [InlineData("1002,00", "1002")]
        [InlineData("1002.0", "1002")]
        public void FormatVismaNumeric_GivesTheOrderNumberAsItParses(string typed, string expected)
        {
            // Spaces are removed, inner ones included, and a zero decimal part after a comma or a
            // dot is dropped, so every typed form becomes 1002. Having no separator, the result
            // parses the same under any culture.
            string formatted = AdkHelper.FormatVismaNumeric(typed);

            Assert.Equal(expected, formatted);
            Assert.Equal(1002, double.Parse(formatted));
        }

        [Fact]
        public void StoreLogtradeShipmentInfo_PackageNumbersGoToTheKolliRowsAddingMissingOnes()
        {
            SetStoreModes(EnumDefs.SaveGoodsItemsModes.Never, EnumDefs.StoreKolliNumbersModes.KolliTable, EnumDefs.SaveShipmentNumbersMode.Never);

            // Order 1001 starts with two kolli rows. Three package numbers go into those rows as
            // Identity and add a third row numbered 3, and the first row keeps its sample weight
            // of 12.5.
            ApplicationController.StoreLogtradeShipmentInfo(Response("S1", "P1", "P2", "P3"), new Shipment(), 1001);

            var rows = KolliController.GetKollisForOrder(1001);
            Assert.Equal(new[] { 1, 2, 3 }, rows.Select(r => r.KolliNo));
            Assert.Equal(new[] { "P1", "P2", "P3" }, rows.Select(r => r.Identity));
            Assert.Equal(12.5, rows[0].GrossWeight);
        }

        [Theory]
        [InlineData(EnumDefs.SaveShipmentNumbersMode.KolliTableBatchno)]
        [InlineData(EnumDefs.SaveShipmentNumbersMode.KolliTableIdentity)]
        public void StoreLogtradeShipmentInfo_ShipmentNumberGoesToEveryKolliRowOrToANewOne(EnumDefs.SaveShipmentNumbersMode mode)
        {
            // With kolli-number and goods storage off, only the shipment number is written, to
            // BatchNumber or to Identity depending on the mode.
            SetStoreModes(EnumDefs.SaveGoodsItemsModes.Never, EnumDefs.StoreKolliNumbersModes.Never, mode);

            ApplicationController.StoreLogtradeShipmentInfo(Response("S100"), new Shipment(), 1001);
            ApplicationController.StoreLogtradeShipmentInfo(Response("S200"), new Shipment(), 1002);

            Func<KolliModel, string> stored = r => mode == EnumDefs.SaveShipmentNumbersMode.KolliTableBatchno ? r.BatchNumber : r.Identity;
            // Order 1001 already has two rows, so both get S100; 1002 has none, so one row with
            // Qty 1 is added to hold S200.
            Assert.Equal(new[] { "S100", "S100" }, KolliController.GetKollisForOrder(1001).Select(stored));
            var added = Assert.Single(KolliController.GetKollisForOrder(1002));
            Assert.Equal("S200", stored(added));
            Assert.Equal(1, added.Qty);
        }

        [Fact]
        public void StoreLogtradeShipmentInfo_LocalRemarkModeAddsTheShipmentNumberToTheRemark()
        {
            SetStoreModes(EnumDefs.SaveGoodsItemsModes.Never, EnumDefs.StoreKolliNumbersModes.Never, EnumDefs.SaveShipmentNumbersMode.LocalRemark);

            ApplicationController.StoreLogtradeShipmentInfo(Response("S1"), new Shipment(), 1002);
            // A second store on the same order appends to the remark after a space, giving S1 S2
            // instead of overwriting it.
            ApplicationController.StoreLogtradeShipmentInfo(Response("S2"), new Shipment(), 1002);

            using (var order = new Order())
            {
                Assert.True(order.MatchOnKeyField("1002"));
                Assert.Equal("S1 S2", order.Local_remark);
            }
        }

        [Fact]
        public void StoreLogtradeShipmentInfo_GoodsItemsReplaceTheKolliRows()
        {
            // With goods storage set to Always, the two goods items replace the two existing rows
            // of order 1001. Quantity comes from NumberOfPackages and weight from GrossWeight, and
            // a goods item with no volume gives 0.
            SetStoreModes(EnumDefs.SaveGoodsItemsModes.Always, EnumDefs.StoreKolliNumbersModes.Never, EnumDefs.SaveShipmentNumbersMode.Never);
            var shipment = new Shipment
            {
                GoodsItems = new[]
                {
                    new GoodsItem { NumberOfPackages = 2, GrossWeight = 20m, Volume = 0.1m, TypeOfPackageCode = "PLL" },
                    new GoodsItem { NumberOfPackages = 1, GrossWeight = 3m },
                },
            };

            ApplicationController.StoreLogtradeShipmentInfo(Response("S1"), shipment, 1001);

            var rows = KolliController.GetKollisForOrder(1001);
            Assert.Equal(new double[] { 2, 1 }, rows.Select(r => r.Qty));
            Assert.Equal(new double[] { 20, 3 }, rows.Select(r => r.GrossWeight));
            Assert.Equal(new double[] { 0.1, 0 }, rows.Select(r => r.GrossVolume));
        }

        [Fact]
        public void SetDeliveredState_SetsTheDeliveredFlagAndTheStockDate()
        {
            Globals.Settings.FraktExportSetDeliveredFlagOnExport = true;
            Globals.Settings.FraktExportSetStockVerDate = true;

            // Both settings flags are on, so the call sets Order_delivered and today's stock date;
            // for an order number not in the company it throws Exception.
            ApplicationController.SetDeliveredState(1002);

            using (var order = new Order())
            {
                Assert.True(order.MatchOnKeyField("1002"));
                Assert.True(order.Order_delivered);
                Assert.Equal(DateTime.Today, order.Stock_ship_ver_date);
            }
            Assert.Throws<Exception>(() => ApplicationController.SetDeliveredState(1999));
        }

        [Fact]
        public void KolliController_ReadsAndAddsTheKolliRowsOfAnOrder()
        {
            var rows = KolliController.GetKollisForOrder(1001);
            Assert.Equal(new[] { 1, 2 }, rows.Select(r => r.KolliNo));
            Assert.Equal(new[] { 12.5, 6 }, rows.Select(r => r.GrossWeight));
            Assert.All(rows, r => Assert.Equal("PKT", r.PackageType));

            using (var kc = new KolliController())
            {
                // AddKollis numbers new rows after the existing ones, 3 and 4 here, and leaves
                // other orders' rows alone, as the single row on 1003 shows afterwards.
                kc.AddKollis(new[]
                {
                    new KolliModel { OrderNo = 1001, Qty = 1, GrossWeight = 5, PackageType = "PLL", BestBefore = new DateTime(2027, 1, 31) },
                    new KolliModel { OrderNo = 1001, Qty = 2 },
                });
            }

            rows = KolliController.GetKollisForOrder(1001);
            Assert.Equal(new[] { 1, 2, 3, 4 }, rows.Select(r => r.KolliNo));
            Assert.Equal(new DateTime(2027, 1, 31), rows[2].BestBefore);
            // The second new row keeps nothing of the first.
            Assert.Equal(0, rows[3].GrossWeight);
            Assert.Equal(string.Empty, rows[3].PackageType);
            Assert.Single(KolliController.GetKollisForOrder(1003));
        }

        /// <summary>
        /// Sets the three global store modes that StoreLogtradeShipmentInfo reads; each test sets
        /// all three so that values from an earlier test in the collection do not carry over.
        /// </summary>
        private static void SetStoreModes(EnumDefs.SaveGoodsItemsModes goods, EnumDefs.StoreKolliNumbersModes packages, EnumDefs.SaveShipmentNumbersMode shipment)
        {
            Globals.Settings.StoreGoodsItems = goods;
            Globals.Settings.StorePackageNumbers = packages;
            Globals.Settings.StoreShipmentNumber = shipment;
        }

        /// <summary>
        /// Builds a response with one PackageDetail for each number given; when none are given,
        /// PackageDetails is an empty array.
        /// </summary>
        private static CreateShipmentResponse Response(string shipmentNumber, params string[] packageNumbers)
        {
            return new CreateShipmentResponse
            {
                ShipmentNumber = shipmentNumber,
                PackageDetails = packageNumbers.Select(p => new PackageDetail { PackageNumber = p }).ToArray(),
            };
        }

        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time, so the sample company
        /// is found relative to the source tree rather than the build output. Only the files
        /// directly in that folder are copied, not subfolders.
        /// </summary>
        private static string CopySampleCompany([CallerFilePath] string thisFile = "")
        {
            string source = Path.Combine(Path.GetDirectoryName(thisFile), "..", "stubs", "AdkNet4Wrapper", "SampleCompany");
            string folder = Path.Combine(Path.GetTempPath(), "vismatests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (var file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            return folder;
        }
    }
}
