using System;

namespace Fraktexport
{
    /// <summary>
    /// The command a queue event is about; empty for OnEmptyList.
    /// </summary>
    public class QueueEventArgs : EventArgs
    {
        public CommandLineParams Param { get; set; }
    }
}
