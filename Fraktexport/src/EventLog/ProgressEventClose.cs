/*
 * Carries an event name for closing a progress sequence; the parameterless constructor uses an
 * empty name.
 */
using System;

namespace Fraktexport.EventLog
{
    public class ProgressEventClose : EventArgs
    {
        public ProgressEventClose() : this(string.Empty)
        {
        }

        public ProgressEventClose(string eventname)
        {
            EventName = eventname;
        }
        public string EventName { get; set; }
    }
}
