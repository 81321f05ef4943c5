/*
 * Connects the freight export to the remote order system reached through FiguratorService: it logs
 * in, reads orders, customers, journals, shipping infos and lookup lists, and maps them into the
 * export's own models. The static constructor sets the base URL and resolves the shared cache
 * provider. It then logs in and logs in again each time the current company changes. The address
 * steps depend on each other: SetRecipientAddress takes the method from
 * GetExtractDeliveryAddressMethod and the carrier settings from GetDispatcherSettings. After
 * booking, WriteBackToVisma stores the shipment number on the order's shipping infos.
 */
using Belnolio.Figurator.Libs.Sdk.Features.Application.Context;
using Belnolio.Figurator.Libs.Shared.Features.Api.Authentication.Models;
using Belnolio.Figurator.Libs.Shared.Features.Cache.Interfaces;
using Belnolio.Figurator.Libs.Shared.Features.Customer.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product;
using Belnolio.Figurator.Libs.Shared.Features.Sales.OrderShippingInfo.Models;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models;
using Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models.OrderData;
using Belnolio.Figurator.Libs.Shared.Features.Shipping.Models;
using Fraktexport;
using Fraktexport.ErpProvider.Figurator.Services;
using Fraktexport.Helpers;
using Fraktexport.Models;
using Fraktexport.utils;
using Flurl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Fraktexport.DataTypes;
using Fraktexport.DataTypes.EnumDefs;
using Fraktexport.DataTypes.Exceptions;
using Fraktexport.info.logtrade.webservices;
namespace Fraktexport.Controllers
{
  public class FiguratorController
  {
    /// <summary>
    /// Token cache shared by every login. It is resolved in the static constructor and written by
    /// AuthenticateUser.
    /// </summary>
    private static readonly ICacheProvider _cacheProvider;

    /// <summary>
    /// Runs once, before the first use of any member. The cache provider is resolved before the
    /// login because AuthenticateUser writes the token to it. If it were still null, the login
    /// would fail with an exception that AuthenticateCurrentCompany only logs.
    /// </summary>
    static FiguratorController()
    {
      var url = new Url(Globals.Settings.FiguratorEndpoint);
      CustomContext.Set("BaseUrl", url.ToString());
      _cacheProvider = CustomContext.Resolve<ICacheProvider>();

      // Logs in before the first Figurator call, and again when another company is chosen.
      AuthenticateCurrentCompany();
      Globals.OnCurrentCompanyChange += AuthenticateCurrentCompany;
    }

    /// <summary>
    /// Logs in with the current company's credentials; the company id is kept in the company path
    /// field. A failed login is logged.
    /// </summary>
    private static void AuthenticateCurrentCompany()
    {
      try
      {
        // A rejected login returns false and a thrown one is caught below. Both only log, so
        // startup and company switching go on without a token.
        if (!AuthenticateUser(Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword, Globals.CurrentFTG.FTGPath))
        {
          LogController.Instance.ItemError("Inloggningen mot Figurator misslyckades");
        }
      }
      catch (Exception ex)
      {
        LogController.Instance.ItemError("Inloggningen mot Figurator misslyckades", ex);
      }
    }

    /// <summary>
    /// Returns false and stores nothing when the reply has no token. On success the token is cached
    /// under "AUTH_" plus the user name, for example "AUTH_export" for user "export". The three
    /// credentials are also put into CustomContext, replacing those of any earlier login.
    /// </summary>
    public static bool AuthenticateUser(string username, string password, string companyId)
    {
      AuthenticationResponse response = FiguratorService.AuthenticateSync(new AuthenticationRequest { UserName = username, Password = password, CompanyId = companyId });

      if (string.IsNullOrEmpty(response.Token))
      {
        return false;
      }

      var authKey = $"AUTH_{username}";
      _cacheProvider.Set(authKey, response.Token);
      CustomContext.Set("Username", username);
      CustomContext.Set("Password", password);
      CustomContext.Set("CompanyId", companyId);

      return true;
    }

    /// <summary>
    /// Populates the gross weight of the dangerous goods tuples from the article register
    /// </summary>
    /// <param name="tuples"></param>
    public static void PopulateWeightFromVisma(IEnumerable<DangerousGoodsTuple> tuples)
    {
      foreach (DangerousGoodsTuple dangerousGoodsTuple in tuples)
      {
        BelnolioProduct artikel = FiguratorService.GetSync(dangerousGoodsTuple.Prefs.ArticleNo);
        // A missing article is only logged. The loop goes on and that tuple gets the weight "0".
        if (artikel == null)
        {
          LogController.Log.Error($"Hittade inte artikel {dangerousGoodsTuple.Prefs.ArticleNo} i Visma för att hämta vikt");
        }

        // The weight is written with Swedish number formatting, so 2.5 becomes "2,5". It is stored
        // in the field-name slot of GrossWeight, not as a number.
        string weightAsString = artikel?.PhysicalDimensions == null ? "0" : artikel?.PhysicalDimensions.Weight.ToString(new CultureInfo("sv-SE"));
        dangerousGoodsTuple.Prefs.GrossWeight.FieldName = weightAsString;
      }
    }

    /// <summary>
    /// Maps each freight forwarder one to one onto a dispatcher row, keeping the service's order.
    /// The id and description become the code and text.
    /// </summary>
    public static List<AdkDispatcherModel> GetDispatchers()
    {
      List<AdkDispatcherModel> retlist = new();

      var dispatchers = FiguratorService.GetDispatchersSync();
      foreach (BelnolioFreightForwarder d in dispatchers)
      {
        retlist.Add(new AdkDispatcherModel()
        {
          ADK_DISPATCHER_ID = d.FreightForwarderID,
          ADK_DISPATCHER_TEXT = d.Description
        });
      }
      return retlist;
    }

    /// <summary>
    /// Same mapping for delivery methods: id and name become the code and text of each row.
    /// </summary>
    public static List<CodeOfWayDeliveryModel> GetCodeOfWayOfDeliveries()
    {
      List<CodeOfWayDeliveryModel> retlist = new();

      var deliveryMethods = FiguratorService.GetWaysOfDeliverySync();
      foreach (var d in deliveryMethods)
      {
        retlist.Add(new CodeOfWayDeliveryModel()
          {
            CodeOfWayOfDeliverCode = d.DeliveryMethodId,
            CodeOfWayOfDeliveryText = d.Name,
          });
      }
      return retlist;
    }

    /// <summary>
    /// Same mapping for delivery terms: term id and name become code and text.
    /// </summary>
    public static List<TermsOfDeliveryModel> GetTermsOfDelivery()
    {
      List<TermsOfDeliveryModel> retlist = new();

      var termsOfDelivery = FiguratorService.GetTermsOfDeliverySync();
      foreach (var d in termsOfDelivery)
      {
        retlist.Add(new TermsOfDeliveryModel()
          {
            Code = d.DeliveryTermId,
            Text = d.Name,
          });
      }
      return retlist;
    }

    /// <summary>
    /// The order number is sent as a free-text query, so the result can also hold orders whose
    /// numbers merely contain it. The arguments 1 and 50 limit the search to its first 50 hits.
    /// Each hit is copied into a full sales order before conversion.
    /// </summary>
    public static VismaOrderModel[] SearchOrders(VismaOrderSearchModel searchModel)
    {
      var retlist = new List<VismaOrderModel>();
      var query = new SalesOrderListQuery();
      query.Query = searchModel.OrderNumber;

      var orders = FiguratorService.GetBelnolioSalesOrdersSync(query, 1, 50);
      foreach (var order in orders)
      {
        // This is an ugly hack because BelnolioSalesOrderListItem has a getter for BelnolioSalesOrderStatus
        // that isn't overriden by the inheriting class, so setting only the value of the base class
        // won't result in anything. There's no other way of doing this without setting every single
        // property. Must be fixed by core figurator before removeing this
        var salesOrder = new BelnolioSalesOrder();
        salesOrder.Header = order.Header;
        salesOrder.CustomerId = order.CustomerId;
        salesOrder.SalesOrderId = order.SalesOrderId;
        salesOrder.BelnolioSalesOrderStatus = order.BelnolioSalesOrderStatus;
        salesOrder.CurrencyId = order.CurrencyId;
        salesOrder.InvoiceCustomerId = order.InvoiceCustomerId;
        salesOrder.ChangeTracking = order.ChangeTracking;
        salesOrder.EntityId = order.EntityId;
        salesOrder.OrderType = order.OrderType;
        salesOrder.ParentSalesOrderId = order.ParentSalesOrderId;
        salesOrder.PurchaseOrderId = order.PurchaseOrderId;
        salesOrder.Requisition = order.Requisition;
        salesOrder.SaleRef = order.SaleRef;
        salesOrder.SummaryinvoiceChangeText = order.SummaryinvoiceChangeText;
        retlist.Add(ConvertFrom(salesOrder));
      }
      return retlist.ToArray();

    }

    /// <summary>
    /// Apply filter to an order. Return true if order meets the criteria of the searchModel
    /// </summary>
    /// <param name="order"></param>
    /// <param name="searchModel"></param>
    /// <returns></returns>
    private static bool ApplyFilter(BelnolioSalesOrder order, VismaOrderSearchModel searchModel)
    {
      return true;
    }

    /// <summary>
    /// OrderNumber is the order id converted to a double, so the id must be numeric. Cancelled,
    /// Delivered and Invoiced all test the same single status, so at most one of them is true.
    /// </summary>
    private static VismaOrderModel ConvertFrom(BelnolioSalesOrder order)
    {
      return new VismaOrderModel
      {
        OrderNumber = Convert.ToDouble(order.SalesOrderId),
        Cancelled = order.BelnolioSalesOrderStatus == BelnolioSalesOrderStatus.Cancelled,
        CodeOfTermsOfDelivery = order.Header.DeliveryTermId,
        CodeOfWayOfDelivery = order.Header.DeliveryMethod,
        CustomerNumber = order.CustomerId,
        Delivered = order.BelnolioSalesOrderStatus == BelnolioSalesOrderStatus.Delivered,
        DeliveryNotePrinted = order.Header.BelnolioPrinted.Confirmation,
        Dispatcher = order.Header.FreightForwarderId,
        Invoiced = order.BelnolioSalesOrderStatus == BelnolioSalesOrderStatus.Invoiced,
        PickListPrinted = order.Header.BelnolioPrinted.PickingList,
        Printed = false, // Not in Visma,
        CustomerName = order.Header.Name
      };
    }

    public static string GuessCustomerEmail(BelnolioSalesOrder order, ShipmentModel ship, BelnolioCustomer customer)
    {
      var email = string.Empty;
      List<string> potentialMatches = new List<string>();

      if (ship != null)
      {
        if (ship.ContactData != null && !string.IsNullOrWhiteSpace(ship.ContactData.Email))
        {
          potentialMatches.Add(ship.ContactData.Email);
        }
      }

      potentialMatches.Add(order.Header.BelnolioDeliveryAddress.Email);
      potentialMatches.Add(order.Header.ContactEmail);

      foreach (string candidate in potentialMatches)
      {
        if (!string.IsNullOrEmpty(candidate) && candidate.Contains("@"))
        {
          email = candidate;
          return email;
        }
      }

      return email;
    }

    public static SpeditorSetting GetDispatcherSettings(BelnolioSalesOrder salesOrder)
    {
      SpeditorSetting retval = null;
      var speditor = string.Empty;
      try
      {
        // The setting chooses which order field names the carrier. Any value outside the three
        // known fields falls back to the freight forwarder field.
        switch (Globals.Settings.FraktExportUseDispatcherField)
        {
          case (int)DispatcherFields.WayOfDelivery:
            speditor = salesOrder.Header.DeliveryMethod;
            break;
          case (int)DispatcherFields.TermsOfDelivery:
            speditor = salesOrder.Header.DeliveryTermId;
            break;
          case (int)DispatcherFields.Dispatcher:
            speditor = salesOrder.Header.FreightForwarderId;
            break;
          default:
            speditor = salesOrder.Header.FreightForwarderId;
            break;
        }

        // A blank field is replaced by "std", so FindSpeditorMapping never gets an empty code from
        // here. A null field fails in Trim and is rethrown below as the dispatcher exception with
        // the code that was reached.
        if (speditor.Trim() == string.Empty)    //då kan vi bara använda "std"
          speditor = "std";

        LogController.Instance.NewMessage("Använder speditör: " + speditor);
        retval = FindSpeditorMapping(speditor);
      }
      catch (Exception ex)
      {
        throw new VismaGetDispatchersException(string.Format("Ett fel uppstod när speditörinställningar hämtades. Speditör {0:s} :: [{1:s}]", speditor, ex.Message), ex);
      }

      return retval;
    }

    /// <summary>
    /// Matches the code against the loaded carrier settings, ignoring case by upper-casing both
    /// sides. For example, "abc" finds "ABC". If there is no match, the "std" entry is tried. If
    /// that is also missing, or any step throws, the default instance is returned, so the result is
    /// never null.
    /// </summary>
    private static SpeditorSetting FindSpeditorMapping(string speditor)
    {
      SpeditorSetting retval = null;

      try
      {
        if (string.Empty == speditor) return SpeditorSetting.GetDefaultInstance();

        retval = FormMain.SpeditorSettings.Find(
            delegate (SpeditorSetting t) { return t.Code.ToUpper() == speditor.ToUpper(); });

        if (null == retval && speditor != "std")
        {
          LogController.Instance.NewMessage(
              string.Format("Kunde inte hitta eftersökt speditör {0:s}, faller tillbaka på {1:s}", speditor, "std"));

          retval = FormMain.SpeditorSettings.Find(
              delegate (SpeditorSetting t) { return t.Code.ToUpper() == "std".ToUpper(); });
        }
      }
      catch
      {
        // ignored
      }

      if (retval == null)
        retval = SpeditorSetting.GetDefaultInstance();

      return retval;
    }

    public static void SetCustomerInformationToShipping(ShipmentModel ship, BelnolioSalesOrder salesOrder)
    {
      try
      {
        ship.CustomerName = salesOrder.Header.Name;
        ship.CustomerNo = salesOrder.CustomerId;
        // The order id must fit an int. A non-numeric or too large id throws and is rethrown as an
        // order exception with the original message appended.
        ship.DocumentNo = Convert.ToInt32(salesOrder.SalesOrderId);
      }
      catch (Exception ex)
      {
        throw new VismaGetOrderException("Ett fel uppstod vid upphämtning av order: " + ex.Message, ex);
      }
    }

    /// <summary>
    /// Validates order against global settings and throws cancelexcepton if not fullfilled
    /// </summary>
    /// <param name="salesOrder">Sales order data</param>
    public static void ValidateExportAgainstSettings(BelnolioSalesOrder salesOrder)
    {
      // Delivered is checked before invoiced. Both read the same status, so at most one of the two
      // checks can apply to an order.
      if (Globals.Settings.WarnIfDelivered == EnumDefs.WarnIfDelivered.Always)
      {
        if (salesOrder.BelnolioSalesOrderStatus == BelnolioSalesOrderStatus.Delivered)
        {
          // The Always setting cancels the export without asking the user.
          throw new CancelException();
        }
      }
      else if (Globals.Settings.WarnIfDelivered == EnumDefs.WarnIfDelivered.Warn)
      {
        if (salesOrder.BelnolioSalesOrderStatus == BelnolioSalesOrderStatus.Delivered)
        {
          // Button2 ("No") is the default button, so pressing Enter cancels the export. Only an
          // explicit Yes lets it continue.
          if (DialogResult.No ==
              MessageBox.Show("Ordern är levererad, fortsätt ändå.", "Leveread", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                  MessageBoxDefaultButton.Button2))
            throw new CancelException();
        }
      }

      if (Globals.Settings.WarnIfInvoice == EnumDefs.WarnIfInvoice.Always)
      {
        if (salesOrder.BelnolioSalesOrderStatus == BelnolioSalesOrderStatus.Invoiced)
        {
          throw new CancelException();
        }
      }
      else if (Globals.Settings.WarnIfInvoice == EnumDefs.WarnIfInvoice.Warn)
      {
        if (salesOrder.BelnolioSalesOrderStatus == BelnolioSalesOrderStatus.Invoiced)
        {
          if (DialogResult.No == MessageBox.Show("Ordern är fakturerad, fortsätt ändå", "Fakturerad", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            throw new CancelException();
        }
      }
    }

    /// <summary>
    /// Every order line gives one row, even one with a blank product id. The article list keeps
    /// only non-blank ids, so the two lists can differ in length and only the rows line up with the
    /// order lines.
    /// </summary>
    public static (List<OrderRowItem>, List<string>) FetchArticles(BelnolioSalesOrderJournal salesOrderJournal)
    {
      var rows = new List<OrderRowItem>();
      var articles = new List<string>();

      foreach (var line in salesOrderJournal.SalesOrderLines)
      {
        var artno = line.OrderLine.FK_ProductId;
        var row = new OrderRowItem();
        rows.Add(row);
        row.ArticleNo = artno;
        row.Delivered = (double)line.OrderLine.PickedRegisteredQuantity;
        row.Ordered = (double)line.OrderLine.Quantity;

        if (string.Empty != artno.Trim())
        {
          articles.Add(artno);
        }
      }
      return (rows, articles);
    }

    /// <summary>
    /// Mode 0 or 1 builds the sender from the first company info and throws if there is none. Mode
    /// 2 returns the settings object itself, so any change a caller makes to it also changes the
    /// settings. Mode 3 returns blank address fields. Any other mode returns null.
    /// </summary>
    public static SenderAddressPrefs SetAddressPrefs(int mode, BelnolioSalesOrder salesOrder)
    {
      SenderAddressPrefs addressPrefs = null;

      if (mode == 0 || mode == 1)
      {
        var companyInfos = FiguratorService.GetCompanyInfosSync();
        var companyInfo = companyInfos.First();

        addressPrefs = new();
        addressPrefs.Name = companyInfo.Company.Name;
        addressPrefs.Address1 = companyInfo.MainAddress.Street;
        // Spaces are removed from the postal code, so "123 45" becomes "12345".
        addressPrefs.ZipCode = companyInfo.MainAddress.ZipCodeData.Zipname.Replace(" ", "");
        addressPrefs.City = companyInfo.MainAddress.ZipCodeData.Cityname;
        // A country id longer than three characters is taken as a country name and looked up. For
        // example, "Sweden" becomes "SE", while "SE" is kept as it is. A name that no lookup finds
        // becomes an empty string.
        addressPrefs.CountryCode = companyInfo.MainAddress.ZipCodeData.FK_CountryID.Length > 3 ? GetCountryCode(companyInfo.MainAddress.ZipCodeData.FK_CountryID) : companyInfo.MainAddress.ZipCodeData.FK_CountryID;
        addressPrefs.Telephone = companyInfo.Contact.Phone;
        addressPrefs.Email = companyInfo.Contact.Email;

        // The reference is set only when the order has an account manager; otherwise it keeps its
        // default.
        if (!string.IsNullOrEmpty(salesOrder.Header.AccountManagerId))
        {
          var employee = FiguratorService.GetEmployeeSync(salesOrder.Header.AccountManagerId);
          addressPrefs.Reference = employee.Completename;
        }
        
        addressPrefs.Fax = companyInfo.Contact.Telefax;
        addressPrefs.OrgNo = companyInfo.Company.OrganisationNo;
      }
      else if (mode == 2)
      {
        addressPrefs = Globals.Settings.SenderAddressPrefs;
      }
      else if (mode == 3)
      {
        // No sender address
        addressPrefs = new SenderAddressPrefs
        {
          Address1 = string.Empty,
          Address2 = string.Empty,
          City = string.Empty,
          CountryCode = string.Empty,
          Name = string.Empty,
          ZipCode = string.Empty
        };
      }

      return addressPrefs;
    }

    /// <summary>
    /// A blank delivery name means the invoice address is used. A delivery name with a blank street
    /// gives DeliveryNameOnly. Otherwise the full delivery address is used.
    /// </summary>
    public static ExtractDeliveryAddressMethod GetExtractDeliveryAddressMethod(BelnolioSalesOrder salesOrder)
    {
     
        ExtractDeliveryAddressMethod extractionMethod;
        if (string.IsNullOrWhiteSpace(salesOrder.Header.BelnolioDeliveryAddress.AddressName))
        {
          extractionMethod = ExtractDeliveryAddressMethod.InvoiceAddress;
        }
        else
        {
          var delAdr = salesOrder.Header.BelnolioDeliveryAddress.Street;
          if (string.Empty == delAdr.Trim())
            extractionMethod = ExtractDeliveryAddressMethod.DeliveryNameOnly;
          else
            extractionMethod = ExtractDeliveryAddressMethod.DeliveryAddress;
        }
     
      return extractionMethod;
    }

    public static void SetRecipientAddress(ShipmentAddress recipientAddress, BelnolioSalesOrder salesOrder, BelnolioCustomer customer, ExtractDeliveryAddressMethod extractionMethod, ShipmentModel ship, SpeditorSetting speditorProps)
    {
      switch (extractionMethod)
      {
        #region INVOICE_ADDRESS

        case ExtractDeliveryAddressMethod.InvoiceAddress:
        // DeliveryNameOnly is handled exactly like the invoice address, so a delivery name without
        // a street is replaced by the whole invoice address. This branch sets no phone or SMS
        // number.
        case ExtractDeliveryAddressMethod.DeliveryNameOnly:
          // Names are cut to 35 characters; other fields are copied as they are.
          recipientAddress.Name = ResizeTo35(salesOrder.Header.BelnolioInvoiceAddress.AddressName);
          recipientAddress.Address1 = salesOrder.Header.BelnolioInvoiceAddress.Street;
          recipientAddress.ZipCode = salesOrder.Header.BelnolioInvoiceAddress.BelnolioZipCodeData.Zipname.Replace(" ", "");
          recipientAddress.City = salesOrder.Header.BelnolioInvoiceAddress.BelnolioZipCodeData.Cityname;
          // Email mode 0 guesses from the shipment and order emails. Any other mode takes the
          // helper's email from the order header.
          if (speditorProps.RecipientEmailMode == 0)
          {
            recipientAddress.Email = GuessCustomerEmail(salesOrder, ship, customer);
          }
          else
          {
            recipientAddress.Email = FiguratorAddressHelper.GetEmail(salesOrder.Header);
          }

          var deliveryCountryCode = salesOrder.Header.BelnolioInvoiceAddress.BelnolioZipCodeData.FK_CountryID.Length > 3 ? GetCountryCode(salesOrder.Header.BelnolioInvoiceAddress.BelnolioZipCodeData.FK_CountryID) : salesOrder.Header.BelnolioInvoiceAddress.BelnolioZipCodeData.FK_CountryID;
          // A blank country code, for example from a name the lookup did not know, falls back to
          // the configured default country.
          if (string.Empty == deliveryCountryCode.Trim())
            deliveryCountryCode = Globals.Settings.DefaultCountryCode;
          recipientAddress.CountryCode = deliveryCountryCode;

          //Delivery states
          //STATES: STATES: STATES: STATES: STATES: STATES: STATES: STATES: STATES: STATES:
          var recipientState = GetProvinceFromString(salesOrder.Header.BelnolioInvoiceAddress.BelnolioZipCodeData.Cityname);
          // The province comes from the invoice city text, the same address this branch uses for
          // everything else.
          recipientAddress.Province = recipientState;
          if (!string.IsNullOrWhiteSpace(recipientState) && deliveryCountryCode == "US")
          {
            var stateName = ISO3166_2Lib.States.GetNameFor("US", recipientState);
            if (!string.IsNullOrWhiteSpace(stateName))
              recipientAddress.Province = stateName;
          }
          //STATES CHECK END


          if (!string.IsNullOrEmpty(salesOrder.Header.ContactPersonId))
          {
            var contactPerson = FiguratorService.GetContactPersonSync(salesOrder.Header.ContactPersonId);
            if (!string.IsNullOrEmpty(contactPerson.FullName))
            {
              recipientAddress.ContactPerson = contactPerson.FullName;
            }
          }

          break;

        #endregion INVOICE_ADDRESS

        case ExtractDeliveryAddressMethod.DeliveryAddress:
          recipientAddress.Name = ResizeTo35(salesOrder.Header.BelnolioDeliveryAddress.AddressName);
          recipientAddress.Address1 = salesOrder.Header.BelnolioDeliveryAddress.Street;
          recipientAddress.ZipCode = salesOrder.Header.BelnolioDeliveryAddress.BelnolioZipCodeData.Zipname.Replace(" ", "");
          recipientAddress.City = salesOrder.Header.BelnolioDeliveryAddress.BelnolioZipCodeData.Cityname;
          // This first value is replaced a few lines down, once the blank check and default
          // country have been applied.
          recipientAddress.CountryCode = salesOrder.Header.BelnolioDeliveryAddress.BelnolioZipCodeData.FK_CountryID.Length > 3 ? GetCountryCode(salesOrder.Header.BelnolioDeliveryAddress.BelnolioZipCodeData.FK_CountryID) : salesOrder.Header.BelnolioDeliveryAddress.BelnolioZipCodeData.FK_CountryID;
          recipientAddress.PhoneNumber = FiguratorAddressHelper.GetPhone(salesOrder.Header);
          recipientAddress.SmsNumber = FiguratorAddressHelper.GetSms(salesOrder.Header);
          if (speditorProps.RecipientEmailMode == 0)
          {
            recipientAddress.Email = GuessCustomerEmail(salesOrder, ship, customer);
          }
          else
          {
            recipientAddress.Email = FiguratorAddressHelper.GetEmail(salesOrder.Header);
          }

          deliveryCountryCode = salesOrder.Header.BelnolioDeliveryAddress.BelnolioZipCodeData.FK_CountryID.Length > 3 ? GetCountryCode(salesOrder.Header.BelnolioDeliveryAddress.BelnolioZipCodeData.FK_CountryID) : salesOrder.Header.BelnolioDeliveryAddress.BelnolioZipCodeData.FK_CountryID;
          if (string.Empty == deliveryCountryCode.Trim())
            deliveryCountryCode = Globals.Settings.DefaultCountryCode;

          recipientAddress.CountryCode = deliveryCountryCode;
          if (!string.IsNullOrEmpty(salesOrder.Header.ContactPersonId))
          {
            var contactPerson = FiguratorService.GetContactPersonSync(salesOrder.Header.ContactPersonId);
            if (!string.IsNullOrEmpty(contactPerson.FullName))
            {
              recipientAddress.ContactPerson = contactPerson.FullName;
            }
          }

          // As in the invoice-address branch, the province is taken from the text after the last
          // comma in the city; the US lookup then turns a state code such as "TX" into its full
          // name and keeps the raw text if no name is found.
          string state = GetProvinceFromString(recipientAddress.City); 
          recipientAddress.Province = state;
          if (!string.IsNullOrWhiteSpace(state) && deliveryCountryCode == "US")
          {
            var stateName = ISO3166_2Lib.States.GetNameFor("US", state);
            if (!string.IsNullOrWhiteSpace(stateName))
              recipientAddress.Province = stateName;
          }  
          break;

        default:
          // Reached only for enum values outside the three handled cases.
          throw new Exception(string.Format("Invalid implementation in extract address: {0:s}", extractionMethod.ToString()));
      }
    }

    /// <summary>
    /// Takes the text after the last comma, without the comma and leading spaces. "Austin, TX"
    /// gives "TX", and "A, B, C" gives "C". A city with no comma gives an empty string.
    /// </summary>
    private static string GetProvinceFromString(string city)
    {
      var state = string.Empty;

      if (city.Contains(","))
      {
        var pos = city.LastIndexOf(',');
        state = city.Substring(pos);
        state = state.TrimStart(new[] { ' ', ',' });
      }
      return state;
    }

    /// <summary>
    /// Skalar om data till max 35 tecken. Inte gjort i figurator + logtrade
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    static string ResizeTo35(string name)
    {
      return ResizeToLogtradeMaxLength(name);
    }

    /// <summary>
    /// Keeps the first 35 characters of a longer name; a shorter name is returned unchanged. A
    /// 40-character name therefore loses its last 5.
    /// </summary>
    static string ResizeToLogtradeMaxLength(string name)
    {
      if (name.Length > 35)
        name = name.Substring(0, 35);
      return name;
    }

    public static void SetSmsNumber(Shipment shipment, BelnolioSalesOrder salesOrder)
    {
      try
      {
        // Writes to the second entry of ShipmentAddresses. Any failure here, including an array
        // with fewer than two entries, is only logged and the shipment is left unchanged.
        shipment.ShipmentAddresses[1].SmsNumber = FiguratorAddressHelper.GetSms(salesOrder.Header);
      }
      catch (Exception ex)
      {
        LogController.Instance.ItemError("Det gick inte att mappa mobil vid sms, fel: " + ex.Message);
      }
    }

    public static void SetPhoneNumber(Shipment shipment, BelnolioSalesOrder salesOrder)
    {
      // Unlike SetSmsNumber, this has no catch, so a missing second address or a failing helper
      // throws to the caller.
      shipment.ShipmentAddresses[1].PhoneNumber = FiguratorAddressHelper.GetPhone(salesOrder.Header);
    }

    /// <summary>
    /// This is an iterator, so the order and journal lookups and their exceptions happen only when
    /// enumeration starts, not when the method is called. The number is printed with ToString, so
    /// 10234.0 becomes "10234".
    /// </summary>
    public static IEnumerable<ArticleQuantity> GetArticleQuants(double orderno)
    {
      var ordernostr = orderno.ToString();
      var salesOrder = GetOrderFromFigurator(ordernostr);
      if (salesOrder == null)
      {
        throw new Exception("Failed to locate order " + ordernostr);
      }

      var query = new SalesOrderJournalListQuery();
      query.JournalType = Belnolio.Figurator.Libs.Shared.Features.Journal.Common.BelnolioOrderJournalType.BelnolioSalesOrder;
      query.Query = ordernostr;
      // The journal search is a text query on the order number, so of its first 50 hits the one of
      // this very order is taken, not one of another order whose number contains this one.
      var journal = FiguratorService.GetBelnolioSalesOrderJournalsSync(query, 1, 50).FirstOrDefault(x => x.SalesOrderId == salesOrder.SalesOrderId);
      if (journal == null)
      {
        throw new Exception("Failed to locate journal for sales order: " + ordernostr);
      }

      foreach (var line in journal.SalesOrderLines)
      {
        // There are some null values when our order lines are empty
        if (!string.IsNullOrWhiteSpace(line.OrderLine.FK_ProductId))
        {
          var articleQuantity = new ArticleQuantity();
          articleQuantity.ArtNo = line.OrderLine.FK_ProductId;
          articleQuantity.Delivered = Convert.ToDouble(line.OrderLine.PickedRegisteredQuantity);
          articleQuantity.Ordered = Convert.ToDouble(line.OrderLine.Quantity);
          yield return articleQuantity;
        }       
      }
    }

    public static BelnolioSalesOrder GetOrderFromFigurator(string ordernr)
    {
      try
      {
        // The not-found exception is thrown inside the try. The catch therefore wraps it once
        // more, and callers see the general message with the not-found text appended.
        var order = FiguratorService.GetBelnolioSalesOrderSync(ordernr);
        if (order == null)
        {
          throw new VismaGetOrderException(string.Format("Ingen träff i Visma Administration på ordernr {0:s}", ordernr));
        }

        return order;
      }
      catch (Exception ex)
      {
        throw new VismaGetOrderException("Ett fel uppstod vid upphämtning av order: " + ex.Message, ex);
      }
    }

    public static BelnolioCustomer GetCustomer(string customerId)
    {
      try
      {
        // As in GetOrderFromFigurator, a missing customer is thrown inside the try and wrapped
        // again by the catch below.
        var customer = FiguratorService.GetCustomerSync(customerId);
        if (customer == null)
        {
          throw new VismaGetOrderException(string.Format("Ingen träff i Visma Administration på ordernr {0:s}", customerId));
        }

        return customer;
      }
      catch (Exception ex)
      {
        throw new VismaGetOrderException("Ett fel uppstod vid upphämtning av order: " + ex.Message, ex);
      }
    }

    public static BelnolioSalesOrder StoreShipmentNumberToLocalRemark(double orderno, string shipno)
    {
      var order = FiguratorService.GetBelnolioSalesOrderSync(Convert.ToString(orderno));
      // The shipment number is appended to the existing note after a space, as in Visma's local
      // remark.
      order.Header.Note = string.IsNullOrEmpty(order.Header.Note) ? shipno : order.Header.Note + " " + shipno;
      // Returns the order as sent back by the update call. For example, a note "Ring first" and
      // shipment "123" become "Ring first 123".
      return FiguratorService.UpdateSalesOrderSync(order);
    }

    /// <summary>
    /// Lists every delivery method as a way-of-delivery candidate, keeping the service's order.
    /// </summary>
    public static IEnumerable<CandidateModel> GetWaysOfDeliveryCandidates()
    {
      var wods = new List<CandidateModel>();
      var wayOfDeliveries = FiguratorService.GetWaysOfDeliverySync();
      foreach (BelnolioDeliveryMethod wod in wayOfDeliveries)
      {
        wods.Add(new CandidateModel()
        {
          Code = wod.DeliveryMethodId, 
          Text = wod.Name, 
          CandidateType = CandidateModel.CandidateTypes.WayOfDelivery
        });
      }
      return wods;
    }

    public static IEnumerable<CandidateModel> GetDispatchersCandidates()
    {
      // The list holds DispatcherCandidate items and is returned as IEnumerable of CandidateModel,
      // so callers see them as plain candidates.
      var dispatchers = new List<DispatcherCandidate>();
      var figDispatchers = FiguratorService.GetDispatchersSync();
      foreach (var forwarder in figDispatchers)
      {
        dispatchers.Add(new DispatcherCandidate()
        {
          Code = forwarder.FreightForwarderID, 
          Text = forwarder.Description, 
          CandidateType = CandidateModel.CandidateTypes.Dispatcher
        });
      }
      
      return dispatchers;
    }

    public static IEnumerable<CandidateModel> GetTermsOfDeliveryCandidates()
    {
      var terms = new List<CandidateModel>();
      var termsOfDeliveries = FiguratorService.GetTermsOfDeliverySync();
      foreach (BelnolioDeliveryTerm term in termsOfDeliveries)
      {
        terms.Add(new CandidateModel() { Code = term.DeliveryTermId, Text = term.Name, CandidateType = CandidateModel.CandidateTypes.TermsOfDelivery });
      }

      return terms;
    }

    /// <summary>
    /// Posting is done before the delivery note is printed, each call using the id of the freshly
    /// read order.
    /// </summary>
    public static void SetDeliveredState(double orderno)
    {
      var salesOrder = FiguratorService.GetBelnolioSalesOrderSync(Convert.ToString(orderno));
      FiguratorService.SalesOrderPostingSync(salesOrder.SalesOrderId);
      FiguratorService.SalesOrderPrintDeliveryNoteSync(salesOrder.SalesOrderId);
    }

    /// <summary>
    /// Each of the three slots takes the configured global text when it is not empty; otherwise it
    /// takes the matching order text when that is not blank. The chosen parts are joined with "\n".
    /// For example, global text 1 "Call first", order text 2 "Gate 3" and nothing for slot 3 give
    /// "Call first\nGate 3".
    /// </summary>
    private static string GetDeliveryInstructionString(string d1, string d2, string d3)
    {
      var retval = new StringBuilder();

      var globalDeliveryText = Globals.Settings.DeliveryText1;
      if (string.Empty != globalDeliveryText)
      {
        retval.Append(globalDeliveryText);
      }
      else
      {
        if (!string.IsNullOrWhiteSpace(d1))
        {
          if (retval.Length > 0)
            retval.Append("\n");
          retval.Append(d1);
        }
      }

      globalDeliveryText = Globals.Settings.DeliveryText2;
      if (string.Empty != globalDeliveryText)
      {
        if (retval.Length > 0)
          retval.Append("\n");
        retval.Append(globalDeliveryText);
      }
      else
      {
        if (!string.IsNullOrWhiteSpace(d2))
        {
          if (retval.Length > 0)
            retval.Append("\n");
          retval.Append(d2);
        }
      }

      globalDeliveryText = Globals.Settings.DeliveryText3;
      if (string.Empty != globalDeliveryText)
      {
        if (retval.Length > 0)
          retval.Append("\n");
        retval.Append(globalDeliveryText);
      }
      else
      {
        if (!string.IsNullOrWhiteSpace(d3))
        {
          if (retval.Length > 0)
            retval.Append("\n");
          retval.Append(d3);
        }
      }

      return retval.ToString();
    }

    public static IEnumerable<GoodsItemModel> GetGoodsItemsForOrder(BelnolioSalesOrder salesOrder)
    {
      // Only the newest shipping info, by creation date, is used, so the result has one item or
      // none.
      var osi = FiguratorService.GetOrderShippingInfosSync(salesOrder, 1, 50).OrderByDescending(x => x.ChangeTracking.CreatedDate).FirstOrDefault();

      if (osi != null)
      {
        return new List<GoodsItemModel>{new GoodsItemModel()
        {
          // Width, height and length are divided by 100 as decimals, so 120 becomes 1.2. The
          // package unit is upper-cased, and a null unit becomes an empty string.
          Width = ((decimal)osi.Width)/100,
          Height = ((decimal)osi.Height)/100,
          Length = ((decimal)osi.Length)/100,
          GrossWeight = osi.GrossWeight,
          LoadingMeters = osi.Ldm,
          NumberOfPackages = System.Convert.ToInt32(osi.Colli),
          TypeOfPackageCode = (osi.FK_UnitId ?? string.Empty).ToUpper()
        }};
      }
      return new List<GoodsItemModel>();
    }

    public static KolliModel[] GetKollisForOrder(double orderno)
    {
      var kollis = new List<KolliModel>();
      // All shipping infos become kollis, newest first. The order is read again here from its
      // number, and a missing order throws.
      var osis = FiguratorService.GetOrderShippingInfosSync(GetOrderFromFigurator(orderno.ToString()), 1, 50).OrderByDescending(x => x.ChangeTracking.CreatedDate).ToList();

      foreach (var osi in osis)
      {
        kollis.Add(new KolliModel()
        {
          OrderNo = System.Convert.ToInt64(orderno),
          Qty = osi.Colli,
          Identity = osi.TrackID,
          PackageType = osi.FK_UnitId,
          GrossVolume = osi.Length / 100 * (osi.Width / 100) * (osi.Height / 100),
          GrossWeight = System.Convert.ToInt64(osi.GrossWeight),
          Area = System.Convert.ToInt64(osi.Ldm)
        });
      }

      return kollis.ToArray();
    }

    public static void WriteBackToVisma(CreateShipmentResponse r, BelnolioSalesOrder salesOrder)
    {
      // A null response throws before anything is logged or written.
      if (r == null)
      {
        throw new Exception("WriteBack :: Kan inte skriva tillbaka ett tomt resultat");
      }

      if (r.PackageDetails != null)
      {
        if (r.PackageDetails.Length > 0)
          LogController.Log.Debug($"Fick tillbaka paketinformation: {r.PackageDetails.Length:d} st");
        else
          LogController.Log.Debug($"Ingen paketdata");
      }
      else
        LogController.Log.Debug($"Ingen paketdata");

      LogController.Instance.NewMessage("Påbörjar sändning");
      LogController.Instance.AddEvent("Påbörjar sändning");
      try
      {
        // The latest sales-order journal selects which shipping infos to update. After the update
        // they point at the latest packing-list journal instead. Unless those two ids are equal, a
        // second write-back for the same order then finds no match and creates a new row.
        var pickupListJournalId = FiguratorService.GetLatestJournalSync(salesOrder.SalesOrderId, Belnolio.Figurator.Libs.Shared.Features.Journal.Common.BelnolioOrderJournalType.BelnolioSalesOrder);
        var packagingListJournalId = FiguratorService.GetLatestJournalSync(salesOrder.SalesOrderId, Belnolio.Figurator.Libs.Shared.Features.Journal.Common.BelnolioOrderJournalType.BelnolioPackingList);
        var osis = FiguratorService.GetOrderShippingInfosSync(salesOrder, 1, 50).Where(x => x.JournalNumber == pickupListJournalId).ToList();
      
        // With no matching info, a new one is created that holds only the order id and the
        // shipment number.
        if (!osis.Any())
        {
          // Save , missing reference to journaling
          FiguratorService.CreateOrderShippingInfoSync(salesOrder, new BelnolioOrderShippingInfo()
          {
            SalesOrderId = salesOrder.SalesOrderId,
            TrackID = r.ShipmentNumber
          });
        }
        else
        {
          foreach (var osi in osis)
          {
            osi.JournalNumber = packagingListJournalId;
            osi.TrackID = r.ShipmentNumber;
            FiguratorService.UpdateOrderShippingInfoSync( salesOrder, osi.Id, osi);
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure while reading or saving is logged and not rethrown, so the caller cannot
        // tell whether the write-back succeeded.
        LogController.Instance.ItemError("Misslyckades att spara information", ex);
      }
    }

    public static TraceOrderModel GetTraceKolliInfo(decimal orderno)
    {
      var traceOrder = new TraceOrderModel();

      // The decimal order number is converted to double for the kolli lookup; the original decimal
      // is kept on the result.
      traceOrder.Items = GetKollisForOrder((double)orderno);
      traceOrder.OrderNo = orderno;

      return traceOrder;
    }

    public static void FiguratorCashOnDelivery(BelnolioSalesOrder salesOrder, SpeditorSetting speditorProps, out GenericForwarderCashOnDeliveryService cod, out Regex reg)
    {
      string ordernr = salesOrder.SalesOrderId.ToString();
      cod = new GenericForwarderCashOnDeliveryService();
      // The pattern matches runs of non-digits, so Replace keeps only digits; "123-4567" becomes
      // "1234567". The regex is also handed back to the caller through the out parameter.
      reg = new(@"\D*");

      try
      {
        switch (speditorProps.CodGiroSource)
        {
          case CoDGiroAccountSource.PlusGiro:
            string plusGiroNr = "1431";
            cod.AccountNumber = reg.Replace(plusGiroNr, string.Empty);
            cod.AccountType = GiroAccountType.PostalGiro;
            break;

          case CoDGiroAccountSource.Bankgiro:
            string bankGiroNr = "1234";
            //kontonr kan sägas innehålla icke siffror eller andra skiljetecken enl specen varför jag väljer att filtrera uppgiften innan jag tilldelar den till rätt variabel
            cod.AccountNumber = reg.Replace(bankGiroNr, string.Empty);
            cod.AccountType = GiroAccountType.BankGiro;
            break;

          default:
            cod.AccountNumber = string.Empty;
            cod.AccountType = GiroAccountType.AnyGiroType;
            break;
        }

        //uppgifterna till nedanstående switchar följer samma logik som i tilldelningen av CoD ovan
        cod.Reference = ordernr;
        cod.ReferenceType = GiroReferenceType.Text;

        // A positive extra amount is added to the order total, so 50 plus a total of 1000 gives
        // 1050. Zero or a negative amount leaves the total as it is.
        if (speditorProps.CodAddAmountToValue > 0)
        {
          cod.Amount = (decimal)speditorProps.CodAddAmountToValue + salesOrder.Total;
        }
        else
        {
          cod.Amount = salesOrder.Total;
        }

        cod.CurrencyCode = salesOrder.CurrencyId;
      }
      catch (Exception ex)
      {
        // An error is rethrown only for prepayment carriers. Otherwise it is swallowed and the
        // returned object can be partly filled.
        if (speditorProps.PrePayment)
        {
          LogController.Instance.ItemError("Ett fel uppstod vid förskottshantering: ", ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Returns the two-letter region code whose English name equals the input exactly, including
    /// case. If nothing matches, the result is an empty string.
    /// </summary>
    public static string GetCountryCode(string countryName)
    {
      foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
      {
        // RegionInfo is built from the culture's name, which custom cultures (LCID 4096) have too,
        // and each specific culture is visited in turn, so the first culture whose region English
        // name matches wins; several cultures share a region, which only means the same code can
        // be found more than once.
        RegionInfo ri = new(ci.Name);
        if (ri.EnglishName == countryName)
        {
          return ri.TwoLetterISORegionName;
        }

        else
        {
          // This check runs on every culture that does not match. When the name is in the Swedish
          // table, the table's key is returned at the first such miss, before the remaining
          // cultures are tried.
          if (CountryCode.SwedishHashTable.ContainsValue(countryName))
          {
            return GetKeyFromValue(CountryCode.SwedishHashTable, countryName);
          }
        }
      }
      return string.Empty;

    }

    /// <summary>
    /// Scans the table in its own enumeration order and returns the key of the first entry whose
    /// value equals the input. A key that is not a string comes back as null. A value that is not
    /// found throws ArgumentException.
    /// </summary>
    public static string GetKeyFromValue(Hashtable table, object value)
    {
      foreach (DictionaryEntry de in table)
      {
        if (de.Value.Equals(value))
        {
          return (de.Key as string);
        }
      }

      throw new ArgumentException("Value not found in Hashtable.");
    }
  }
}
