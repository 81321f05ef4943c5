/*
 * Carries the count given when a progress sequence begins, set by the constructor.
 */
using System;

namespace Fraktexport.EventLog
{
    public class ProgressEventBeginEventArgs : EventArgs
    {
        public ProgressEventBeginEventArgs(int count)
        {
            Count = count;
        }

        public int Count { get; set; }
    }
}
