/*
 * Reads the current company's dispatchers, terms of delivery and ways of delivery into model
 * lists. All three go through Walk, which connects to the ADK with the current company's path and
 * credentials, creates a data buffer for the table and walks it from first to last record. It
 * hands each record to a callback, then frees the buffer and disconnects.
 */
namespace Fraktexport.DataAccess
{
    using AdkNet4Wrapper;
    using BELNOLIO.Adk;
    using BELNOLIO.Helpers.AdkDataDefines;
    using System;
    using System.Collections.Generic;
    using Fraktexport.Models;

    /// <summary>
    /// Reads the dispatchers, terms of delivery and ways of delivery of the current company in
    /// Visma Administration. Each call opens the company and closes it again.
    /// </summary>
    public class AdkSpeditorsController
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static AdkSpeditorsController instance;

        public static AdkSpeditorsController Instance
        {
            get
            {
                if (instance == null)
                    instance = new AdkSpeditorsController();
                return instance;
            }
        }

        public List<AdkDispatcherModel> GetDispatchers()
        {
            var result = new List<AdkDispatcherModel>();
            // Each dispatcher record is turned into a model by
            // AdkDispatcherModel.CreateFromAdkHelper.
            Walk(AdkTable.Dispatcher, helper => result.Add(AdkDispatcherModel.CreateFromAdkHelper(helper)));
            return result;
        }

        public List<TermsOfDeliveryModel> GetTermsOfDelivery()
        {
            var result = new List<TermsOfDeliveryModel>();
            Walk(AdkTable.TermsOfDelivery, helper => result.Add(new TermsOfDeliveryModel
            {
                Code = helper.AsString(CodeField.Code),
                Text = helper.AsString(CodeField.Text),
            }));
            return result;
        }

        public List<CodeOfWayDeliveryModel> GetCodeOfWayOfDeliveries()
        {
            var result = new List<CodeOfWayDeliveryModel>();
            Walk(AdkTable.WayOfDelivery, helper => result.Add(new CodeOfWayDeliveryModel
            {
                CodeOfWayOfDeliverCode = helper.AsString(CodeField.Code),
                CodeOfWayOfDeliveryText = helper.AsString(CodeField.Text),
            }));
            return result;
        }

        private static void Walk(int table, Action<AdkHelper> read)
        {
            // Uses the company, user name and password held in Globals.CurrentFTG.
            FormMain2.CheckAndConnectAdk(Globals.CurrentFTG.FTGPath, Globals.CurrentFTG.CompanyUsername, Globals.CurrentFTG.CompanyPassword);
            try
            {
                int buffer = Api.AdkCreateData(table);
                try
                {
                    var helper = new AdkHelper(table, buffer);
                    // The same helper moves on after each callback, so the callback must copy out
                    // the values it needs while it runs.
                    for (bool found = helper.AdkNavFirst(); found; found = helper.AdkNavNext())
                        read(helper);
                }
                finally
                {
                    // The inner finally frees the buffer before the outer one disconnects, also
                    // when a callback throws.
                    Api.AdkDeleteStruct(buffer);
                }
            }
            finally
            {
                // Disconnects even when the walk fails, so each call leaves the ADK closed.
                FormMain2.DisconnectAdk();
            }
        }
    }
}
