/*
 * Carries the name of a new item, set by the constructor and settable afterwards.
 */
using System;

namespace Fraktexport.EventLog
{
    public class NewItemEventArgs : EventArgs
    {
        public NewItemEventArgs(string itemname)
        {
            ItemName = itemname;
        }

        public string ItemName { get; set; }
    }
}
