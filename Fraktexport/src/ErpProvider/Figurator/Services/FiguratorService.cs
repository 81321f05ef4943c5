using Belnolio.Figurator.Libs.Sdk.Features.Api.Exceptions;
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Sdk.Helpers;
using Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Models;
using Belnolio.Figurator.Libs.Shared.Features.CompanyInfo.Interface;
using Belnolio.Figurator.Libs.Shared.Features.CompanyInfo.Models;
using Belnolio.Figurator.Libs.Shared.Features.ContactPerson.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.ContactPerson.Models;
using Belnolio.Figurator.Libs.Shared.Features.Customer.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Customer.Models;
using Belnolio.Figurator.Libs.Shared.Features.Employee.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Employee.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Common;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Models;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;
using Belnolio.Figurator.Libs.Shared.Features.Shipping.Interface;
using Belnolio.Figurator.Libs.Shared.Features.Shipping.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Fraktexport.ErpProvider.Figurator.Services
{
  /// <summary>
  /// Synchronous front of the Figurator SDK for the controllers. Each call runs the SDK's async call
  /// to completion on a pool thread, so a caller on the UI thread does not deadlock on the SDK's
  /// awaits.
  /// </summary>
  public static class FiguratorService
  {
    /// <summary>
    /// Task.Run starts the call with no synchronization context, so its awaits never wait for the
    /// blocked UI thread. GetAwaiter().GetResult() rethrows the first exception as it is, rather
    /// than wrapped in an AggregateException.
    /// </summary>
    private static T RunSync<T>(Func<Task<T>> call)
    {
      return Task.Run(call).GetAwaiter().GetResult();
    }

    private static void RunSync(Func<Task> call)
    {
      Task.Run(call).GetAwaiter().GetResult();
    }

    /// <summary>
    /// A failed login gives a response without token, never null.
    /// </summary>
    public static AuthenticationResponse AuthenticateSync(AuthenticationRequest request)
    {
      // A null from the provider becomes an empty response.
      return RunSync(() => CustomContext.Resolve<IAuthenticationProvider>().AuthenticateAsync(request)) ?? new AuthenticationResponse();
    }

    /// <summary>
    /// The product with the given article number, or null when there is none.
    /// </summary>
    public static BelnolioProduct GetSync(string id)
    {
      // Only NotFoundException means there is no product; any other SDK failure reaches the
      // caller.
      try
      {
        return RunSync(() => CustomContext.Resolve<IProductProvider>().GetProductAsync(id));
      }
      catch (NotFoundException)
      {
        return null;
      }
    }

    public static IEnumerable<BelnolioFreightForwarder> GetDispatchersSync()
    {
      // The provider is resolved on the caller's thread and captured. The helper is handed a
      // callback that takes the query, page and size.
      var provider = CustomContext.Resolve<IShippingProvider>();
      return RunSync(() => ProviderHelpers.GetAllEntitiesAsync<BelnolioFreightForwarder, BelnolioFreightForwarderQuery>(
        (q, page, size) => provider.GetFreightForwarderListAsync(q, page, size), new BelnolioFreightForwarderQuery()));
    }

    public static IEnumerable<BelnolioDeliveryMethod> GetWaysOfDeliverySync()
    {
      var provider = CustomContext.Resolve<IShippingProvider>();
      return RunSync(() => ProviderHelpers.GetAllEntitiesAsync<BelnolioDeliveryMethod, BelnolioDeliveryMethodQuery>(
        (q, page, size) => provider.GetDeliveryMethodListAsync(q, page, size), new BelnolioDeliveryMethodQuery()));
    }

    public static IEnumerable<BelnolioDeliveryTerm> GetTermsOfDeliverySync()
    {
      var provider = CustomContext.Resolve<IShippingProvider>();
      return RunSync(() => ProviderHelpers.GetAllEntitiesAsync<BelnolioDeliveryTerm, BelnolioDeliveryTermQuery>(
        (q, page, size) => provider.GetDeliveryTermListAsync(q, page, size), new BelnolioDeliveryTermQuery()));
    }

    public static IEnumerable<BelnolioCompanyInfo> GetCompanyInfosSync()
    {
      var provider = CustomContext.Resolve<ICompanyInfoProvider>();
      return RunSync(() => ProviderHelpers.GetAllEntitiesAsync<BelnolioCompanyInfo, BelnolioCompanyInfoListQuery>(
        (q, page, size) => provider.GetListAsync(q, page, size), new BelnolioCompanyInfoListQuery()));
    }

    public static IEnumerable<BelnolioSalesOrderListItem> GetBelnolioSalesOrdersSync(SalesOrderListQuery query, int pageNumber, int pageSize)
    {
      // Returns only the one page asked for, so the caller does the paging.
      return RunSync(() => CustomContext.Resolve<ISalesOrderProvider>().GetListAsync(query, pageNumber, pageSize)).Data;
    }

    /// <summary>
    /// The sales order with the given id, or null when there is none.
    /// </summary>
    public static BelnolioSalesOrder GetBelnolioSalesOrderSync(string id)
    {
      try
      {
        return RunSync(() => CustomContext.Resolve<ISalesOrderProvider>().GetAsync(id));
      }
      catch (NotFoundException)
      {
        return null;
      }
    }

    public static BelnolioSalesOrder UpdateSalesOrderSync(BelnolioSalesOrder salesOrder)
    {
      // The order's own SalesOrderId names the order to replace, so salesOrder must not be null.
      return RunSync(() => CustomContext.Resolve<ISalesOrderProvider>().PutAsync(salesOrder.SalesOrderId, salesOrder));
    }

    public static BelnolioSalesOrderPosting SalesOrderPostingSync(string id)
    {
      return RunSync(() => CustomContext.Resolve<ISalesOrderProvider>().PostingAsync(null, id));
    }

    public static void SalesOrderPrintDeliveryNoteSync(string id)
    {
      RunSync(() => CustomContext.Resolve<ISalesOrderProvider>().DeliveryNote(id));
    }

    public static string GetLatestJournalSync(string id, BelnolioOrderJournalType journalType)
    {
      return RunSync(() => CustomContext.Resolve<ISalesOrderProvider>().LatestJournal(id, journalType));
    }

    public static IEnumerable<BelnolioSalesOrderJournal> GetBelnolioSalesOrderJournalsSync(SalesOrderJournalListQuery query, int pageNumber, int pageSize)
    {
      return RunSync(() => CustomContext.Resolve<ISalesOrderJournalProvider>().GetListAsync(query, pageNumber, pageSize)).Data;
    }

    /// <summary>
    /// Unlike GetSync and GetBelnolioSalesOrderSync, a missing customer is not turned into null:
    /// NotFoundException reaches the caller. The same holds for contact persons and employees
    /// below.
    /// </summary>
    public static BelnolioCustomer GetCustomerSync(string id)
    {
      return RunSync(() => CustomContext.Resolve<ICustomerProvider>().GetAsync(id));
    }

    public static BelnolioContactPerson GetContactPersonSync(string id)
    {
      return RunSync(() => CustomContext.Resolve<IContactPersonProvider>().GetAsync(id));
    }

    public static BelnolioEmployee GetEmployeeSync(string id)
    {
      return RunSync(() => CustomContext.Resolve<IEmployeeProvider>().GetAsync(id));
    }

    public static IEnumerable<BelnolioOrderShippingInfo> GetOrderShippingInfosSync(BelnolioSalesOrder salesOrder, int pageNumber, int pageSize)
    {
      return RunSync(() => CustomContext.Resolve<IOrderShippingInfoProvider>().GetListAsync(salesOrder, pageNumber, pageSize)).Data;
    }

    public static BelnolioOrderShippingInfo CreateOrderShippingInfoSync(BelnolioSalesOrder salesOrder, BelnolioOrderShippingInfo shippingInfo)
    {
      return RunSync(() => CustomContext.Resolve<IOrderShippingInfoProvider>().PostAsync(salesOrder, shippingInfo));
    }

    /// <summary>
    /// id names the shipping info to replace, and it is passed separately from shippingInfo.
    /// </summary>
    public static BelnolioOrderShippingInfo UpdateOrderShippingInfoSync(BelnolioSalesOrder salesOrder, Guid id, BelnolioOrderShippingInfo shippingInfo)
    {
      return RunSync(() => CustomContext.Resolve<IOrderShippingInfoProvider>().PutAsync(salesOrder, id, shippingInfo));
    }
  }
}
