/*
 * Event data for an item error: a message plus an optional exception, which the one-argument
 * constructor sets to null.
 */
using System;

namespace Fraktexport.EventLog
{
    public class ItemErrorEventArgs : EventArgs
    {
        public ItemErrorEventArgs(string error)
            : this(error, null)
        {
        }

        public ItemErrorEventArgs(string message, Exception ex)
        {
            ErrorMessage = message;
            Ex = ex;
        }

        public string ErrorMessage { get; set; }
        public Exception Ex { get; set; }
    }
}
