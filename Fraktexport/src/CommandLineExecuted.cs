using System;

namespace Fraktexport
{
    /// <summary>
    /// A command that has been run, with when it ran and the error it gave, if any.
    /// </summary>
    public class CommandLineExecuted : CommandLineParams
    {
        public CommandLineExecuted(CommandLineParams param)
        {
            VismaPath = param.VismaPath;
            OrderNr = param.OrderNr;
            Register = param.Register;
            Shutdown = param.Shutdown;
            SendToLogtrade = param.SendToLogtrade;
            DisableGui = param.DisableGui;
            UnlockGui = param.UnlockGui;
            PrinterQueueId = param.PrinterQueueId;
            SearchAndQueue = param.SearchAndQueue;
            SearchDefinition = param.SearchDefinition;
            GrabFirstInQueue = param.GrabFirstInQueue;
        }

        public DateTime LastExecutionTime { get; set; }

        public Exception Ex { get; set; }
    }
}
