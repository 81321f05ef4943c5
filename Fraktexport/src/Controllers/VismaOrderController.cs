/*
 * Searches Visma Administration orders through the ADK by walking the Order table in a chosen sort
 * order. Each record is tested against the search criteria, and the ones that pass are copied into
 * VismaOrderModel objects. SearchOrders drives the walk, ApplyFilter decides per record and
 * ConvertFrom builds each result. All three read the same current Order record, so they must be
 * called while the cursor sits on it.
 */
namespace Fraktexport.Controllers
{
    using static AdkNet4Wrapper.Api;
    using BELNOLIO.Adk;
    using BELNOLIO.Adk.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Fraktexport.DataTypes;
    using Fraktexport.DataAccess;
    using Fraktexport.Helpers;
    using Fraktexport.Models;

    /// <summary>
    /// Kontrollerklass för att söka ordrar och orderposter för Visma.
    /// </summary>
    public class VismaOrderController
    {
        /// <summary>
        /// Frontend för sökningar i Visma Administration.
        /// </summary>
        /// <param name="searchModel">Sökparametrarna.</param>
        public VismaOrderModel[] SearchOrders(VismaOrderSearchModel searchModel)
        {
            var returnSet = new List<VismaOrderModel>();

            // Connects before the Order object below is created and navigated.
            FormMain2.CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);
            
            int resultCount = 0;
            using (Order order = new Order())
            {
                // The sort order is set before the first positioning call, so that AdkNavFirst,
                // MatchOnKeyField and AdkNavNext all follow it.
                order.AdkSortOrder = searchModel.SortOrder;

                // With no order number, the walk starts at the first record. Otherwise
                // MatchOnKeyField positions on the given number and the loop continues forward
                // from there, so later orders that pass the filter are returned too. If nothing is
                // found, match is false and the result is empty.
                bool match = string.IsNullOrEmpty(searchModel.OrderNumber) ? order.AdkNavFirst() : order.MatchOnKeyField(searchModel.OrderNumber);
                // Only accepted orders count toward MaxSearchResultSize. With a limit of 50, the
                // walk stops at the first record after the 50th match, and a limit of 0 or less
                // returns nothing.
                while (match)
                {
                    // Stämmer filterparametrarna med datan i orderobjektet?
                    // I så fall - applicera till resultatsetet.
                    if (resultCount >= searchModel.MaxSearchResultSize)
                        break;

                    if (ApplyFilter(order, searchModel))
                    {
                        returnSet.Add(ConvertFrom(order));
                        resultCount++;
                    }

                    match = order.AdkNavNext();
                }
            }

            return returnSet.ToArray();
        }

        private bool ApplyFilter(Order order, VismaOrderSearchModel searchModel)
        {
            // A flag left null means any value is accepted. A set flag must equal the order's
            // value, and the first mismatch rejects the order; for example, Delivered = false
            // keeps only orders whose Order_delivered is false.
            if (searchModel.Cancelled != null && searchModel.Cancelled != order.Document_cancelled)
                return false;

            if (searchModel.Delivered != null && searchModel.Delivered != order.Order_delivered)
                return false;

            if (searchModel.ExtraOrderPrinted != null && searchModel.ExtraOrderPrinted != order.Extra_document_printed)
                return false;

            if (searchModel.Invoiced != null && searchModel.Invoiced != order.IsOrderInvoiced())
                return false;

            if (searchModel.NotDone != null && searchModel.NotDone != order.Document_not_done)
                return false;

            if (searchModel.OrderPrinted != null && searchModel.OrderPrinted != order.Document_printed)
                return false;

            if (searchModel.PicklistPrinted != null && searchModel.PicklistPrinted != order.Order_pick_printed)
                return false;

            if (searchModel.DeliveryNotePrinted != null && searchModel.DeliveryNotePrinted != order.Order_delivery_note_printed)
                return false;

            if (searchModel.BackOrder != null && searchModel.BackOrder != order.IsBackOrder())
                return false;

            string dispatcher = string.Empty;
            switch ((DispatcherFields)Globals.Settings.FraktExportUseDispatcherField)
            {
                case DispatcherFields.WayOfDelivery:
                    dispatcher = order.Code_of_way_of_delivery;
                    break;
                case DispatcherFields.TermsOfDelivery:
                    dispatcher = order.Code_of_terms_of_delivery;
                    break;
                case DispatcherFields.Dispatcher:
                    dispatcher = order.Dispatcher;
                    break;
                default:
                    dispatcher = order.Dispatcher;
                    break;
            }

            // The dispatcher is compared ignoring surrounding spaces and case, so "abc " matches
            // "ABC". An empty search dispatcher accepts every order.
            if (!string.IsNullOrEmpty(searchModel.Dispatcher) && searchModel.Dispatcher.Trim().ToUpper() != dispatcher.Trim().ToUpper())
                return false;

            // Filtret godkändes.
            return true;
        }

        /// <summary>
        /// Konverterar ADK-order till VismaOrder.
        /// </summary>
        /// <param name="order">ADK-ordern.</param>
        /// <returns>Den konverterade ordern.</returns>
        private VismaOrderModel ConvertFrom(Order order)
        {
            // A null from IsBackOrder becomes false, and both Printed and OrderAckPrinted come
            // from Document_printed.
            return new VismaOrderModel
                   {
                       OrderNumber = order.Document_number,
                       Cancelled = order.Document_cancelled,
                       CodeOfTermsOfDelivery = order.Code_of_terms_of_delivery,
                       CodeOfWayOfDelivery = order.Code_of_way_of_delivery,
                       CustomerNumber = order.Customer_number,
                       Delivered = order.Order_delivered,
                       DeliveryNotePrinted = order.Order_delivery_note_printed,
                       Dispatcher = order.Dispatcher,
                       Invoiced = order.IsOrderInvoiced(),
                       PickListPrinted = order.Order_pick_printed,
                       Printed = order.Document_printed,
                       CustomerName = order.Customer_name,
                       BackOrder = order.IsBackOrder().GetValueOrDefault(false),
                       NotDone = order.Document_not_done,
                       ExtraDocPrinted = order.Extra_document_printed, 
                       OrderAckPrinted = order.Document_printed,
                   };
        }
    }
}
