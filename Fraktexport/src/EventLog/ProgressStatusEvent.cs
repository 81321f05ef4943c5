/*
 * Carries a status message for progress reporting, set through the constructor.
 */
using System;

namespace Fraktexport.EventLog
{
    public class ProgressStatusEvent : EventArgs
    {
        public ProgressStatusEvent(string message)
        {
            StatusMessage = message;
        }

        public string StatusMessage { get; set; }
    }
}
