/*
 * Holds the SDK's process-wide state: an Autofac container of providers and a thread-safe map of
 * named values such as Username, Password, CompanyId and BaseUrl. The static constructor runs on
 * first use of the class. It registers the providers, builds the container and sets Flurl's global
 * settings with a retry policy, so touching CustomContext configures every later Flurl call.
 * Credentials must be stored with Set before any call that needs a token, because both the
 * before-call handler and the retry read them from here.
 */
using Autofac;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Helpers;
using Belnolio.Figurator.Libs.Sdk.Features.Api.Providers;
using Belnolio.Figurator.Libs.Sdk.Features.Cache.Providers;
using Belnolio.Figurator.Libs.Sdk.Features.CompanyInfo;
using Belnolio.Figurator.Libs.Sdk.Features.ContactPerson;
using Belnolio.Figurator.Libs.Sdk.Features.Customer;
using Belnolio.Figurator.Libs.Sdk.Features.Employee;
using Belnolio.Figurator.Libs.Sdk.Features.Journal.Stock.Products;
using Belnolio.Figurator.Libs.Sdk.Features.Shipping;
using Belnolio.Figurator.Libs.Sdk.Features.Journal.Sales.SalesOrders;
using Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Cache.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.CompanyInfo.Interface;
using Belnolio.Figurator.Libs.Shared.Features.ContactPerson.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Customer.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Employee.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Shipping.Interface;
using Flurl.Http;
using Polly;
using System.Collections.Concurrent;
using System.Net;
using Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Models;

namespace Belnolio.Figurator.Libs.Sdk.Features.Application.Context
{
	public static class CustomContext
	{
		private static readonly IContainer Container;
		/// <summary>
		/// Values are stored as object and cast back to the requested type in Get; all callers
		/// share one set.
		/// </summary>
		private static readonly ConcurrentDictionary<string, object> ContextValues = new ConcurrentDictionary<string, object>();

		static CustomContext()
		{
			var containerBuilder = new ContainerBuilder();
			_ = containerBuilder.RegisterType<AuthenticationProvider>().As<IAuthenticationProvider>().SingleInstance();
			// The only registration without SingleInstance, so each Resolve of ISalesOrderProvider
			// creates a new SalesOrderProvider, while every other provider here is shared.
			_ = containerBuilder.RegisterType<SalesOrderProvider>().As<ISalesOrderProvider>();
			_ = containerBuilder.RegisterType<InMemoryCacheProvider>().As<ICacheProvider>().SingleInstance();
			_ = containerBuilder.RegisterType<ProductProvider>().As<IProductProvider>().SingleInstance();
			_ = containerBuilder.RegisterType<CustomerProvider>().As<ICustomerProvider>().SingleInstance();
			_ = containerBuilder.RegisterType<ContactPersonProvider>().As<IContactPersonProvider>().SingleInstance();
			_ = containerBuilder.RegisterType<ShippingProvider>().As<IShippingProvider>().SingleInstance();
			_ = containerBuilder.RegisterType<CompanyInfoProvider>().As<ICompanyInfoProvider>().SingleInstance();
			_ = containerBuilder.RegisterType<EmployeeProvider>().As<IEmployeeProvider>().SingleInstance();
			_ = containerBuilder.RegisterType<OrderShippingInfoProvider>().As<IOrderShippingInfoProvider>().SingleInstance();
			_ = containerBuilder.RegisterType<SalesOrderJournalProvider>().As<ISalesOrderJournalProvider>().SingleInstance();

			Container = containerBuilder.Build();

			SetupPolly();
		}

		public static T Resolve<T>() => Container.Resolve<T>();

		/// <summary>
		/// A missing key returns default(T), e.g. null for string. A stored value of another type
		/// makes the cast throw InvalidCastException.
		/// </summary>
		public static T Get<T>(string key)
		{
			if (ContextValues.ContainsKey(key))
			{
				return (T)ContextValues[key];
			}

			return default(T);
		}

		public static void Set(string key, object value)
		{
			ContextValues[key] = value;
		}


		/// <summary>
		/// Retries once on a 401 and hands the policy to FlurlHelper.SetupFlurl. Example: with an
		/// expired cached token, the first send gets 401. The callback then logs in, puts the new
		/// token on the same request message and into the cache, and PollyHandler sends the request
		/// again. A second 401 ends the retries and goes back to the caller.
		/// </summary>
		private static void SetupPolly()
		{
			// The login call itself is left out: its 401 is the answer to wrong credentials, and a
			// retry would log in again through the same call without end.
			var pollyRetryPolicy = Policy.HandleResult<System.Net.Http.HttpResponseMessage>(r => r.StatusCode == HttpStatusCode.Unauthorized
					&& !r.RequestMessage.RequestUri.AbsolutePath.EndsWith("authenticate"))
					.RetryAsync(1, onRetryAsync: async (outcome, retryNumber, context) =>
					{
						var request = new AuthenticationRequest
						{
							UserName = Get<string>("Username"),
							Password = Get<string>("Password"),
							CompanyId = Get<string>("CompanyId")
						};

						IAuthenticationProvider authenticationProvider = Resolve<IAuthenticationProvider>();
						// AuthenticateAsync returns null on a failed login: the retry then goes out
						// without a token and its 401 reaches the caller.
						string token = (await authenticationProvider.AuthenticateAsync(request))?.Token;
						// Uses the same key form as FlurlHelper.BeforeCallHandlerAsync, so later
						// calls find the refreshed token in the cache instead of logging in again.
						string key = $"AUTH_{request.UserName}";

						outcome.Result.RequestMessage.SetHeader("AuthorizationToken", token, true);
						Resolve<ICacheProvider>().Set(key, token);
					});

			FlurlHelper.SetupFlurl(pollyRetryPolicy);
		}
	}
}
