/*
 * Signals that an item closed and carries no data beyond EventArgs.
 */
using System;

namespace Fraktexport.EventLog
{
    public class ItemCloseEventArgs : EventArgs
    {
        public ItemCloseEventArgs()
        {
        }
    }
}
