using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models.OrderData;
using Fraktexport.Controllers;
using Fraktexport.ErpProvider.Figurator.Services;
using Fraktexport.info.logtrade.webservices;
using Fraktexport.Models;
using FiguratorStandIn;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Fraktexport.Tests
{
	/// <summary>
	/// One Figurator stand-in for the whole run: the program keeps its Figurator address and login
	/// for the life of the process.
	/// </summary>
	public class FiguratorStandInFixture
	{
		public FiguratorStandInFixture()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			Server = new FiguratorStandInServer();
			Server.Start(port);

			Globals.Settings.ErpSystemSelected = DataTypes.EnumDefs.ErpSystems.Figurator;
			Globals.Settings.FiguratorEndpoint = Server.BaseUrl;
			Globals.CurrentFTG = new CompanyModel { CompanyName = "Figurator", FTGPath = "1", CompanyUsername = "lager", CompanyPassword = "frakt123" };
			// This runs FiguratorController's static constructor now, after the endpoint and
			// company are set, if it has not run already.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FiguratorController).TypeHandle);
		}

		public FiguratorStandInServer Server { get; }
	}

	public class FiguratorTests : IClassFixture<FiguratorStandInFixture>
	{
		/// <summary>
		/// The fixture is taken only so that xUnit creates it before these tests.
		/// </summary>
		public FiguratorTests(FiguratorStandInFixture fixture)
		{
		}

		[Fact]
		public void SearchOrders_ReturnsTheMatchingOrderOnly()
		{
			var orders = FiguratorController.SearchOrders(new VismaOrderSearchModel { OrderNumber = "1002" });

			var order = Assert.Single(orders);
			// OrderNumber is a double, so the expected value is 1002d.
			Assert.Equal(1002d, order.OrderNumber);
			Assert.Equal("Trädgårdsmästarna HB", order.CustomerName);
			Assert.Equal("PN", order.Dispatcher);
		}

		[Fact]
		public void SetDeliveredState_PostsTheOrder()
		{
			FiguratorController.SetDeliveredState(1001);

			Assert.Equal(BelnolioSalesOrderStatus.Delivered, FiguratorController.GetOrderFromFigurator("1001").BelnolioSalesOrderStatus);
		}

		[Fact]
		public void WriteBackToVisma_CreatesTheShippingInfoThenUpdatesIt()
		{
			var order = FiguratorController.GetOrderFromFigurator("1003");

			FiguratorController.WriteBackToVisma(new CreateShipmentResponse { ShipmentNumber = "SHP-1" }, order);
			// The shipping infos are read back through FiguratorService, page 1 with a page size
			// of 50.
			var created = Assert.Single(FiguratorService.GetOrderShippingInfosSync(order, 1, 50));
			Assert.Equal("SHP-1", created.TrackID);

			// The second write-back for the same order updates the existing shipping info: the Id
			// is the same and the track ID is now "SHP-2". The journal number asserted is
			// "1003-2".
			FiguratorController.WriteBackToVisma(new CreateShipmentResponse { ShipmentNumber = "SHP-2" }, order);
			var updated = Assert.Single(FiguratorService.GetOrderShippingInfosSync(order, 1, 50));
			Assert.Equal(created.Id, updated.Id);
			Assert.Equal("SHP-2", updated.TrackID);
			Assert.Equal("1003-2", updated.JournalNumber);
		}

		[Fact]
		public void AuthenticateUser_WrongPassword_FailsAndKeepsTheLogin()
		{
			// The login runs on the thread pool and is given 30 seconds, so a hang fails the test
			// instead of blocking the run.
			var login = Task.Run(() => FiguratorController.AuthenticateUser("lager", "fel", "1"));

			Assert.True(login.Wait(TimeSpan.FromSeconds(30)), "the login did not come back");
			Assert.False(login.Result);
			// The wrong password "fel" is refused, and the context keeps the fixture's password
			// "frakt123".
			Assert.Equal("frakt123", CustomContext.Get<string>("Password"));
		}
	}
}
