/*
 * Query and bulk-update helpers for the SendToLogtrade flag on queued command-line entries.
 */
using System.Linq;

namespace Fraktexport.Helpers
{
    public class QueueHelper
    {
        internal static bool AnyOrdersNotSetSendToLogTrade(CommandLineParams[] commandLineParams)
        {
            // A null array counts as "none pending" and is never updated; an empty array also
            // gives false from Any.
            if (commandLineParams == null)
                return false;

            return commandLineParams.Any(x => !x.SendToLogtrade);
        }

        internal static void UpdateAllOrdersSetSendToLogTrade(CommandLineParams[] commandLineParams, bool sendToLogTrade)
        {
            if (commandLineParams == null)
                return;

            foreach (var item in commandLineParams)
            {
                // Sets the flag on each element of the array in place.
                item.SendToLogtrade = sendToLogTrade;
            }
        }
    }
}
