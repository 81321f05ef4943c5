using Fraktexport.Models;
using System.Collections.Generic;

namespace Fraktexport.Helpers
{
    /// <summary>
    /// The command-line switch of each action, as CommandLineParams.Parse reads it.
    /// </summary>
    public static class CommandLineActionHelper
    {
        public static readonly Dictionary<CommandLineActionTypes, string> ActionTypeCommands =
            new Dictionary<CommandLineActionTypes, string>
            {
                { CommandLineActionTypes.SearchAndQueue, "/searchandqueue" },
                { CommandLineActionTypes.GrabFirstInQueue, "/grabfirstinqueue" }
            };
    }
}
