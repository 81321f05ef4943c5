/*
 * Runs the custom event scripts registered for an order after it has been sent to LogTrade or
 * finished there. Each method packs the order number into ExecuteAfterLogTradeArgs, passes it to
 * CustomEventsController and brackets the run with debug log lines. Any exception is logged as an
 * error and swallowed, so a failing script never reaches the caller.
 */
using Fraktexport.Controllers;

using Fraktexport.DataTypes.CustomEventArgs;

using System;

namespace Fraktexport.Helpers
{
    public class ExecuteCustomEventsHelper
    {
        public static void ExecuteAfterFinishLogTradeEvents(long orderNo)
        {
            try
            {
                var args = new ExecuteAfterLogTradeArgs
                {
                    OrderNo = orderNo
                };

                LogController.Log.Debug("AfterFinishLogTrade::Executing custom events");
                CustomEventsController.ExecuteAfterFinishLogTradeEvents(args);
                LogController.Log.Debug("AfterFinishLogTrade::Done.");
            }
            catch (Exception ex)
            {
                LogController.Log.Error("Misslyckades att köra avrapporteringsscript", ex);
            }
        }

        /// <summary>
        /// Same pattern as ExecuteAfterFinishLogTradeEvents, but it calls the after-sent hook.
        /// </summary>
        public static void ExecuteAfterSentToLogTradeEvents(long orderNo)
        {
            try
            {
                var args = new ExecuteAfterLogTradeArgs
                {
                    OrderNo = orderNo
                };

                LogController.Log.Debug("AfterSentToLogTrade::Executing custom events");
                CustomEventsController.ExecuteAfterSentToLogTradeEvents(args);
                LogController.Log.Debug("AfterSentTOLogTrade::Done.");
            }
            catch (Exception ex)
            {
                LogController.Log.Error("Misslyckades att köra avrapporteringsscript", ex);
            }
        }
    }
}
