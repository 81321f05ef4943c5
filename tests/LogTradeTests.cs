/*
 * Exercises the LogTrade SOAP calls the program makes, against a LogTradeServer that
 * LogTradeStandInFixture starts on 127.0.0.1. Each test points the shared GeneralAppSettings URL
 * at that server, builds a proxy and checks the shape of the response. The tests cover shipment
 * validation, creation and replacement, a failed validation, price quotes, the forwarder list and
 * Control Tower status. NewShipment and Auth supply the request data, and NewShipment's weight and
 * package count are the only inputs the tests vary. The Control Tower test books a shipment first
 * so that GetStatus has a number to look up.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using Fraktexport.info.logtrade.webservices;
using LogTradeStandIn;
using Xunit;
using ControlTower = Fraktexport.info.logtrade.controltower;

namespace Fraktexport.Tests
{
    /// <summary>One LogTrade stand-in on a free port on 127.0.0.1 for the tests below.</summary>
    public sealed class LogTradeStandInFixture : IDisposable
    {
        /// <summary>
        /// xUnit creates one fixture for each class that asks for it through IClassFixture, shares
        /// it across that class's tests and calls Dispose once they are done, so the server runs
        /// for the whole class.
        /// </summary>
        public LogTradeServer Server { get; } = new LogTradeServer();

        public LogTradeStandInFixture()
        {
            // Port 0 lets the operating system choose a free loopback port; the listener is
            // stopped again to release the port before the server binds the same number.
            var probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server.Start(port);
        }

        public void Dispose() => Server.Stop();
    }

    public class LogTradeTests : IClassFixture<LogTradeStandInFixture>
    {
        private readonly LogTradeServer server;

        public LogTradeTests(LogTradeStandInFixture fixture)
        {
            server = fixture.Server;
        }

        /// <summary>
        /// Sets the global distribution URL before the WebServices proxy is constructed; every call
        /// repeats the assignment because SettingsTests also writes LogTradeDistrURL on the same
        /// GeneralAppSettings.Instance.
        /// </summary>
        private WebServices Proxy()
        {
            Fraktexport.Models.GeneralAppSettings.Instance.LogTradeDistrURL = server.DistributionUrl;
            return new WebServices();
        }

        private static Authorization Auth() => new Authorization { UserId = "user", Password = "pw ", LicenseNumber = "1", ApplicationId = "app", Locale = LocaleEnum.sv };

        /// <summary>
        /// Builds a shipment with a sender, a recipient, two services and a single goods item.
        /// packages sets NumberOfPackages, which the create test expects back as the count of
        /// PackageDetails, and weight sets GrossWeight, which the price test varies.
        /// </summary>
        private static Shipment NewShipment(decimal weight = 12.5m, int packages = 2)
        {
            return new Shipment
            {
                ProductCode = "FWDA-PAKET",
                ShipmentDate = DateTime.Now,
                ShipmentAddresses = new[]
                {
                    new ShipmentAddress { AddressType = AddressType.Sender, Name = "Avsändaren AB", Address1 = "Gatan 1", ZipCode = "11122", City = "Stockholm", CountryCode = "SE" },
                    new ShipmentAddress { AddressType = AddressType.Recipient, Name = "Mottagaren AB", Address1 = "Vägen 2", ZipCode = "41101", City = "Göteborg", CountryCode = "SE" },
                },
                ShipmentServices = new ShipmentServiceBase[]
                {
                    new GenericForwarderLogtradeEmailAdviceService { AdviceTemplateId = "T1" },
                    new GenericForwarderCashOnDeliveryService { Amount = 1050m, CurrencyCode = "SEK", AccountNumber = "1234", AccountType = GiroAccountType.BankGiro, Reference = "10", ReferenceType = GiroReferenceType.Text },
                },
                GoodsItems = new[]
                {
                    new GoodsItem { GoodsDescription = "Kartong", NumberOfPackages = packages, TypeOfPackageCode = "PK", GrossWeight = weight, Volume = 0.1m,
                        PackageItems = new[] { new PackageItem { Height = 0.2m, Width = 0.3m, Length = 0.4m } } },
                },
            };
        }

        /// <summary>
        /// The send sequence of FormMain2.SendToLogTrade: validate, create (number and one package
        /// number per package), then a re-send of the same shipment object replaces it under its number.
        /// </summary>
        [Fact]
        public void CreateShipment_ValidateCreateThenReplace()
        {
            var ws = Proxy();
            var shipment = NewShipment(packages: 3);

            var validated = ws.CreateShipment(Auth(), ShipmentCommandEnum.ValidateOnly, ShipmentActionEnum.Prepare, shipment);
            Assert.NotEqual(CreateShipmentResultEnum.Failed, validated.Result);

            var created = ws.CreateShipment(Auth(), ShipmentCommandEnum.Create, ShipmentActionEnum.Prepare, shipment);
            Assert.NotEqual(CreateShipmentResultEnum.Failed, created.Result);
            Assert.False(string.IsNullOrEmpty(created.ShipmentNumber));
            Assert.Empty(created.Messages);
            Assert.Equal(3, created.PackageDetails.Length);
            Assert.All(created.PackageDetails, p => Assert.False(string.IsNullOrEmpty(p.PackageNumber)));

            // Copying the returned number onto the same object and raising the count from 3 to 4
            // makes the Replace call act on the booked shipment, so the test expects the same
            // number back with 4 package numbers.
            shipment.ShipmentNumber = created.ShipmentNumber;
            shipment.GoodsItems[0].NumberOfPackages = 4;
            var replaced = ws.CreateShipment(Auth(), ShipmentCommandEnum.Replace, ShipmentActionEnum.Prepare, shipment);
            Assert.NotEqual(CreateShipmentResultEnum.Failed, replaced.Result);
            Assert.Equal(created.ShipmentNumber, replaced.ShipmentNumber);
            Assert.Equal(4, replaced.PackageDetails.Length);
        }

        [Fact]
        public void CreateShipment_WithoutRecipient_FailsWithMessages()
        {
            var shipment = NewShipment();
            // Keeps only the sender address, so ValidateOnly must report Failed with at least one
            // message that has text.
            shipment.ShipmentAddresses = shipment.ShipmentAddresses.Where(a => a.AddressType != AddressType.Recipient).ToArray();

            var result = Proxy().CreateShipment(Auth(), ShipmentCommandEnum.ValidateOnly, ShipmentActionEnum.Prepare, shipment);

            Assert.Equal(CreateShipmentResultEnum.Failed, result.Result);
            Assert.NotEmpty(result.Messages);
            Assert.All(result.Messages, m => Assert.False(string.IsNullOrEmpty(m.Message)));
        }

        [Fact]
        public void GetPriceQuote_FollowsTheGoods()
        {
            var ws = Proxy();

            // The same shipment at gross weights of 10 and 100; the heavier one must get the
            // higher quote.
            var light = ws.GetPriceQuote(Auth(), NewShipment(weight: 10m));
            var heavy = ws.GetPriceQuote(Auth(), NewShipment(weight: 100m));

            Assert.True(light.Success);
            Assert.True(light.PriceQuote > 0m);
            Assert.Equal("SEK", light.PriceQuoteCurrency);
            Assert.True(heavy.PriceQuote > light.PriceQuote);
        }

        /// <summary>The call LogtradeDispatcherController.Update makes to refresh the forwarder list.</summary>
        [Fact]
        public void GetLicensedForwardersAndProducts_GivesForwardersWithProducts()
        {
            var response = Proxy().GetLicensedForwardersAndProducts(Auth());

            Assert.True(response.Success);
            Assert.NotEmpty(response.LicensedForwardersAndProducts);
            Assert.All(response.LicensedForwardersAndProducts, f =>
            {
                Assert.False(string.IsNullOrEmpty(f.ForwarderCode));
                Assert.NotEmpty(f.Products);
                Assert.All(f.Products, p => Assert.False(string.IsNullOrEmpty(p.ProductCode)));
            });
        }

        [Fact]
        public void ControlTower_GetStatus_ForABookedShipment()
        {
            // Books a shipment through the distribution proxy first, then points the Control Tower
            // URL at the same server, so GetStatus asks about a number that server handed out.
            var created = Proxy().CreateShipment(Auth(), ShipmentCommandEnum.Create, ShipmentActionEnum.Prepare, NewShipment());
            Fraktexport.Models.GeneralAppSettings.Instance.LogTradeControlTowerURL = server.ControlTowerUrl;
            // The Control Tower service has its own generated Authorization and LocaleEnum types,
            // so Auth() cannot be reused here.
            var auth = new ControlTower.Authorization { UserId = "user", Password = "pw", LicenseNumber = "1", ApplicationId = "app", Locale = ControlTower.LocaleEnum.sv };

            // The client is built from the settings value with a plain BasicHttpBinding, and the
            // using block disposes it after both calls.
            using (var client = new ControlTower.WebServicesSoapClient(new BasicHttpBinding(), new EndpointAddress(Fraktexport.Models.GeneralAppSettings.Instance.LogTradeControlTowerURL)))
            {
                var status = client.GetStatus(auth, created.ShipmentNumber, null);
                Assert.Equal(ControlTower.ResultEnum.Success, status.Result);
                Assert.Equal(created.ShipmentNumber, status.ShipmentNumber);
                Assert.False(status.IsDelivered);

                // A number the server never handed out must come back with a Failed result.
                var unknown = client.GetStatus(auth, "0", null);
                Assert.Equal(ControlTower.ResultEnum.Failed, unknown.Result);
            }
        }
    }
}
