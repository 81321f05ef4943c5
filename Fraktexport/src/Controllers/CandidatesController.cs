/*
 * Gathers the dispatcher, terms-of-delivery and way-of-delivery code lists that the rest of the
 * program uses as candidates, and keeps the first full set in a process-wide cache. When the ERP
 * check reports Figurator, the three lists come from FiguratorController. Otherwise the code
 * connects to the company's ADK data, walks three tables with the same first/next cursor loop, and
 * disconnects again. Each list is fetched in its own try block, so a failing list is logged and
 * the others are still returned, in the order dispatchers, terms, ways. Callers can go through
 * CandidateCache, which builds the set only once.
 */
using AdkNet4Wrapper;
using BELNOLIO.Adk;
using BELNOLIO.Helpers.AdkDataDefines;
using Fraktexport.Helpers;
using Fraktexport.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fraktexport.Controllers
{
    public class CandidatesController
    {
        /// <summary>
        /// Table ids and sort orders used to open and order the three ADK tables; each sort order
        /// is cast to Api.ADK_SORT_ORDER before navigation starts.
        /// </summary>
        private const int WayOfDeliveryTable = AdkTable.WayOfDelivery;
        private const int WayOfDeliverySortOrder = 29;
        private const int DispatcherTable = AdkTable.Dispatcher;
        private const int DispatcherSortOrder = 100;
        private const int TermsOfDeliveryTable = AdkTable.TermsOfDelivery;
        private const int TermsOfDeliverySortOrder = 28;

        /// <summary>
        /// Stays null until CandidateCache is first read. Only that getter assigns it, so the set
        /// is built once per process and not refreshed here, even if one of the lists failed and
        /// came back empty.
        /// </summary>
        private static IEnumerable<CandidateModel> cache = null;

        public static IEnumerable<CandidateModel> CandidateCache
        {
            get
            {
                // No lock is taken, so concurrent first reads may each call GetCandidates;
                // whichever assignment runs last is the one kept.
                if (cache == null)
                {
                    cache = new CandidatesController().GetCandidates();
                }
                return cache;
            }
        }

        public IEnumerable<CandidateModel> GetCandidates()
        {
            // In the Figurator case no ADK connection is opened; the lists come straight from
            // FiguratorController, with the same per-list logging.
            if (CurrentErpSystem.IsFigurator())
            {
                List<CandidateModel> result = new List<CandidateModel>();
                #region Dispatchers
                try
                {
                    result.AddRange(FiguratorController.GetDispatchersCandidates());
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Misslyckades hämta speditörer", ex);
                }
                #endregion
                #region Terms of delivery

                try
                {
                    result.AddRange(FiguratorController.GetTermsOfDeliveryCandidates());
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Misslyckades hämta leveransvillkor", ex);
                }
                #endregion
                #region Ways of delivery
                try
                {
                    result.AddRange(FiguratorController.GetWaysOfDeliveryCandidates());
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Misslyckades hämta leveranssätt", ex);
                }
                #endregion
                return (result);
            }
            try
            {
                List<CandidateModel> result = new List<CandidateModel>();
                // This connect call sits before the inner try, so if it throws, DisconnectAdk is
                // not called and the exception reaches the caller through the outer rethrow.
                FormMain2.CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);
                try
                {
                    #region Dispatchers
                    // A failure in one table read is logged and swallowed, and the result then
                    // simply lacks that category.
                    try
                    {
                        result.AddRange(GetDispatchers());
                    }

                    catch (Exception ex)
                    {
                        LogController.Instance.ItemError("Misslyckades hämta speditörer", ex);
                    }
                    #endregion
                    #region Terms of delivery
                    try
                    {
                        result.AddRange(GetTermsOfDelivery());
                    }
                    catch (Exception ex)
                    {
                        LogController.Instance.ItemError("Misslyckades hämta leveransvillkor", ex);

                    }
                    #endregion
                    #region Ways of delivery
                    try
                    {
                        result.AddRange(GetWaysOfDelivery());
                    }
                    catch (Exception ex)
                    {
                        LogController.Instance.ItemError("Misslyckades hämta leveranssätt", ex);
                    }
                    #endregion

                    // The finally below runs after this return value is fixed, so once connected,
                    // the connection is closed on every path, including when an exception escapes.
                    return result;
                }
                finally
                {
                    FormMain2.DisconnectAdk();
                }
            }
            catch
            {
                throw;
            }
        }

        private IEnumerable<CandidateModel> GetWaysOfDelivery()
        {
            //Importera leveranssätt
            List<CandidateModel> cs = new List<CandidateModel>();
            // AdkCreateData gives a data handle for the table, which AdkHelper wraps to set the
            // sort order, move the cursor and read fields.
            int TableWayOfDeliveryId = Api.AdkCreateData(WayOfDeliveryTable);
            AdkHelper TableWayOfDelivery = new AdkHelper(WayOfDeliveryTable, TableWayOfDeliveryId);
            TableWayOfDelivery.AdkSortOrder = (Api.ADK_SORT_ORDER)WayOfDeliverySortOrder;
            // AdkNavFirst returns false on an empty table, so no candidates are added. Otherwise
            // each record is read and AdkNavNext(true) advances until it returns false.
            bool success = TableWayOfDelivery.AdkNavFirst();
            while (success)
            {
                CandidateModel c = new CandidateModel();
                c.Code = TableWayOfDelivery.AsString(CodeField.Code);
                c.Text = TableWayOfDelivery.AsString(CodeField.Text);
                c.CandidateType = CandidateModel.CandidateTypes.WayOfDelivery;
                cs.Add(c);
                success = TableWayOfDelivery.AdkNavNext(true);
            }

            // Returns an array copy; GetTermsOfDelivery returns its list directly, and callers see
            // either one only as IEnumerable.
            return cs.ToArray();
        }
        private IEnumerable<CandidateModel> GetDispatchers()
        {
            List<DispatcherCandidate> cs = new List<DispatcherCandidate>();
            int TableDispatcherId = Api.AdkCreateData(DispatcherTable);
            AdkHelper TableDispatcher = new AdkHelper(DispatcherTable, TableDispatcherId);
            TableDispatcher.AdkSortOrder = (Api.ADK_SORT_ORDER)DispatcherSortOrder;
            bool success = TableDispatcher.AdkNavFirst();
            while (success)
            {
                DispatcherCandidate c = new DispatcherCandidate();
                c.Code = TableDispatcher.AsString(CodeField.Code);
                c.Text = TableDispatcher.AsString(CodeField.Text);
                // Dispatchers also carry OurCustomerNumber as CustomerNo, which is why this list
                // is built from DispatcherCandidate rather than plain CandidateModel.
                c.CustomerNo = TableDispatcher.AsString(CodeField.OurCustomerNumber);
                c.CandidateType = CandidateModel.CandidateTypes.Dispatcher;
                cs.Add(c);
                success = TableDispatcher.AdkNavNext(true);
            }

            return cs.ToArray();
        }
        private IEnumerable<CandidateModel> GetTermsOfDelivery()
        {
            //Importera leveransvillkor
            List<CandidateModel> cs = new List<CandidateModel>();
            int TableTermsOfDeliveryId = Api.AdkCreateData(TermsOfDeliveryTable);
            AdkHelper TableTermsOfDelivery = new AdkHelper(TermsOfDeliveryTable, TableTermsOfDeliveryId);
            TableTermsOfDelivery.AdkSortOrder = (Api.ADK_SORT_ORDER)TermsOfDeliverySortOrder;
            bool success = TableTermsOfDelivery.AdkNavFirst();
            while (success)
            {
                CandidateModel c = new CandidateModel();
                c.Code = TableTermsOfDelivery.AsString(CodeField.Code);
                c.Text = TableTermsOfDelivery.AsString(CodeField.Text);
                c.CandidateType = CandidateModel.CandidateTypes.TermsOfDelivery;
                cs.Add(c);
                success = TableTermsOfDelivery.AdkNavNext(true);
            }

            return cs;
        }
    }
}
