/*
 * Event data carrying a message text and an optional icon number, which the constructor leaves
 * null.
 */
using System;

namespace Fraktexport.EventLog
{
    public class NewMessageEventArgs : EventArgs
    {
        public NewMessageEventArgs(string message)
        {
            Message = message;
        }

        public int? Icon { get; set; }
        public string Message { get; set; }
    }
}
