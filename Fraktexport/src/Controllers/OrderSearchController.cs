/*
 * Turns an order search into a list of search results and supplies the list of dispatcher choices.
 * It reads from Figurator or through the Visma ADK, depending on CurrentErpSystem. Search opens
 * the ADK connection when needed. PerformSearch copies the criteria into a VismaOrderSearchModel
 * and hands it to FiguratorController or VismaOrderController. ConvertSearchResultFrom turns each
 * returned order into a SearchResult. GetDispatchers and ConvertSearchResultFrom both read the
 * FraktExportUseDispatcherField setting, so the dispatcher list and the dispatcher shown per order
 * come from the same order field.
 */
namespace Fraktexport.Controllers
{
    using static AdkNet4Wrapper.Api;
    using BELNOLIO.Adk;
    using Fraktexport.DataAccess;
    using Fraktexport.DataTypes;
    using Fraktexport.Helpers;
    using Fraktexport.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Kontroller för ordersökning.
    /// </summary>
    public class OrderSearchController
    {
        /// <summary>
        /// DispatcherResult
        /// </summary>
        public class DispatcherResult
        {
            /// <summary>
            /// Key holds a code and Value its display text. The code is a dispatcher id, a delivery
            /// terms code or a way-of-delivery code, depending on which ConvertDispatchers overload
            /// filled it.
            /// </summary>
            public string Key { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Gets all dispatchers.
        /// </summary>
        public DispatcherResult[] GetDispatchers()
        {
            // Figurator and Visma offer the same three lists. The FraktExportUseDispatcherField
            // setting, cast to DispatcherFields, picks one of them, and any value other than
            // TermsOfDelivery or WayOfDelivery falls through to the dispatcher list.
            if (CurrentErpSystem.IsFigurator())
            {
                try
                {
                    var dispatcherFieldUsed = (DispatcherFields)Globals.Settings.FraktExportUseDispatcherField;
                    switch (dispatcherFieldUsed)
                    {
                        case DispatcherFields.TermsOfDelivery: return ConvertDispatchers(FiguratorController.GetTermsOfDelivery());
                        case DispatcherFields.WayOfDelivery: return ConvertDispatchers(FiguratorController.GetCodeOfWayOfDeliveries());
                        case DispatcherFields.Dispatcher:
                        default: return ConvertDispatchers(FiguratorController.GetDispatchers());
                    }
                } 
                catch (Exception ex)
                {
                    // Failures are only written to the debug log and then rethrown unchanged, so
                    // the caller decides how to show them.
                    LogController.Log.Debug("Unable to fetch dispatchers from Figurator", ex);
                    throw;
                }
            }

            // Reached only when the ERP system is not Figurator; the same setting picks among the
            // AdkSpeditorsController lists.
            try
            {
                var dispatcherFieldUsed = (DispatcherFields)Globals.Settings.FraktExportUseDispatcherField;
                switch (dispatcherFieldUsed)
                {
                    case DispatcherFields.TermsOfDelivery: return ConvertDispatchers(AdkSpeditorsController.Instance.GetTermsOfDelivery());
                    case DispatcherFields.WayOfDelivery: return ConvertDispatchers(AdkSpeditorsController.Instance.GetCodeOfWayOfDeliveries());
                    case DispatcherFields.Dispatcher:
                    default: return ConvertDispatchers(AdkSpeditorsController.Instance.GetDispatchers());
                }
            } 
            catch (Exception ex)
            {
                LogController.Log.Debug("Unable to fetch dispatchers from Visma", ex);
                throw;
            }
        }

        #region converts en list to a result array

        /// <summary>
        /// The three overloads differ only in which properties become Key and Value, and the
        /// compiler picks one from the list type each source returns. Item order is kept, and an
        /// empty list gives an empty array.
        /// </summary>
        private DispatcherResult[] ConvertDispatchers(List<TermsOfDeliveryModel> list)
        {
            List<DispatcherResult> returnList = new List<DispatcherResult>();
            foreach (TermsOfDeliveryModel item in list)
            {
                returnList.Add(new DispatcherResult { Key = item.Code, Value = item.Text });
            }

            return returnList.ToArray();
        }
        private DispatcherResult[] ConvertDispatchers(List<AdkDispatcherModel> list)
        {
            List<DispatcherResult> returnList = new List<DispatcherResult>();
            foreach (AdkDispatcherModel item in list)
            {
                returnList.Add(new DispatcherResult { Key = item.ADK_DISPATCHER_ID, Value = item.ADK_DISPATCHER_TEXT });
            }

            return returnList.ToArray();
        }

        private DispatcherResult[] ConvertDispatchers(List<CodeOfWayDeliveryModel> list)
        {
            List<DispatcherResult> returnList = new List<DispatcherResult>();
            foreach (CodeOfWayDeliveryModel item in list)
            {
                returnList.Add(new DispatcherResult { Key = item.CodeOfWayOfDeliverCode, Value = item.CodeOfWayOfDeliveryText });
            }

            return returnList.ToArray();
        }

        #endregion

        /// <summary>
        /// Searches the specified search model.
        /// </summary>
        /// <param name="searchModel">The search model.</param>
        public SearchResult[] Search(OrderSearchModel searchModel)
        {
            try
            {
                // For Visma the connection is opened here and always closed in finally, even when the
                // search succeeds or fails; Figurator searches need no ADK.
                if (!CurrentErpSystem.IsFigurator())
                    FormMain2.CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);
                return PerformSearch(searchModel);
            }
            catch (Exception ex)
            {
                // Any failure, from connecting or from the search itself, is rethrown as a new
                // Exception carrying only the inner message, so callers lose the type and stack of
                // the original.
                throw new Exception(string.Format("Ett fel uppstod vid anlutning till Visma Integration: {0:s} ", ex.Message));
            }
            finally
            {
                // This also runs after a Figurator search, where CheckAndConnectAdk was not
                // called.
                FormMain2.DisconnectAdk();
            }
        }

        private SearchResult[] PerformSearch(OrderSearchModel searchModel)
        {
            var resultList = new List<SearchResult>();

            // The same search model serves both back ends. DeliveryNotePrinted is taken from the
            // PurchaseOrderPrinted choice, SearchValue becomes OrderNumber, and the sort order is
            // translated to an ADK value.
            VismaOrderSearchModel searchParams = new VismaOrderSearchModel()
            {
                BackOrder = searchModel.BackOrder,
                Cancelled = searchModel.Cancelled,
                Delivered = searchModel.Delivered,
                ExtraOrderPrinted = searchModel.ExtraOrderPrinted,
                Invoiced = searchModel.Invoiced,
                NotDone = searchModel.NotDone,
                OrderPrinted = searchModel.OrderPrinted,
                PicklistPrinted = searchModel.PicklistPrinted,
                DeliveryNotePrinted = searchModel.PurchaseOrderPrinted,
                MaxSearchResultSize = searchModel.MaxSearchResultSize,
                OrderNumber = searchModel.SearchValue,
                Dispatcher = searchModel.Dispatcher,
                SortOrder = GetSortOrder(searchModel.SpecificSortOrderVal),
            };

            VismaOrderModel[] orders = new VismaOrderModel[0];

            if (CurrentErpSystem.IsFigurator())
            {
                orders = FiguratorController.SearchOrders(searchParams);
            }
            else
            {
                VismaOrderController orderController = new VismaOrderController();
                orders = orderController.SearchOrders(searchParams);
            }

            // Results keep the order the back end returned them in, which for Visma follows
            // SortOrder.
            foreach (var order in orders)
            {
                SearchResult result = ConvertSearchResultFrom(order);
                resultList.Add(result);
            }

            return resultList.ToArray();
        }

        /// <summary>
        /// Gets the sort order.
        /// </summary>
        /// <param name="sortOrder">The specific sort order.</param>
        /// <returns>The ADK sort order.</returns>
        private ADK_SORT_ORDER GetSortOrder(OrderSearchModel.SpecificSortOrder sortOrder)
        {
            // Only Order maps to Order_FirstSort; NotDelivered and any other value map to
            // Order_delivered_FirstSort.
            switch (sortOrder)
            {
                case OrderSearchModel.SpecificSortOrder.Order:
                    return ADK_SORT_ORDER.Order_FirstSort;

                case OrderSearchModel.SpecificSortOrder.NotDelivered:
                default:
                    return ADK_SORT_ORDER.Order_delivered_FirstSort;
            }
        }

        private SearchResult ConvertSearchResultFrom(VismaOrderModel model)
        {
            var customerNumber = model.CustomerNumber;
            var orderNumber = model.OrderNumber;
            var customerName = model.CustomerName;
            var invoiced = model.Invoiced;
            var printed = model.Printed;
            var deliveryNotePrinted = model.DeliveryNotePrinted;
            var delivered = model.Delivered;
            var cancelled = model.Cancelled;
            var pickListPrinted = model.PickListPrinted;
            var extraDocumentPrinted = model.ExtraDocPrinted;
            var backOrder = model.BackOrder;
            var notDone = model.NotDone;

            // Inställningen avgör vilket orderfält som används som speditör.
            string dispatcher = string.Empty;
            switch ((DispatcherFields)Globals.Settings.FraktExportUseDispatcherField)
            {
                case DispatcherFields.WayOfDelivery:
                    dispatcher = model.CodeOfWayOfDelivery;
                    break;
                case DispatcherFields.TermsOfDelivery:
                    dispatcher = model.CodeOfTermsOfDelivery;
                    break;
                case DispatcherFields.Dispatcher:
                default:
                    dispatcher = model.Dispatcher;
                    break;
            }

            // An order with an empty value in the chosen field is shown as "std". For example,
            // with WayOfDelivery selected and no way-of-delivery code on the order, the result's
            // dispatcher is "std".
            if (string.IsNullOrEmpty(dispatcher))
            {
                dispatcher = "std";
            }

            return new SearchResult(orderNumber, customerNumber, customerName, invoiced, printed, deliveryNotePrinted, pickListPrinted, cancelled, delivered,
                                    dispatcher, extraDocumentPrinted, backOrder);
        }

        /// <summary>
        /// Converts the text to Visma's numeric form with AdkHelper.FormatVismaNumeric and parses
        /// it as a double. A failure in either step becomes an Exception whose message says the
        /// order number is not an integer.
        /// </summary>
        private double GetAsDouble(string orderNr)
        {
            try
            {
                orderNr = AdkHelper.FormatVismaNumeric(orderNr);
                return double.Parse(orderNr);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Det ordernr du angivet är inte ett heltal: {0:s}", ex.Message));
            }
        }
    }
}
