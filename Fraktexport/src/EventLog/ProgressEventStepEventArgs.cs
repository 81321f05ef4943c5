/*
 * Carries a step count for a progress step, held in a private field that defaults to 1.
 */
using System;

namespace Fraktexport.EventLog
{
    public class ProgressEventStepEventArgs : EventArgs
    {
        private int count;

        public ProgressEventStepEventArgs() : this(1)
        {
        }

        public ProgressEventStepEventArgs(int count)
        {
            this.count = count;
        }
    }
}
