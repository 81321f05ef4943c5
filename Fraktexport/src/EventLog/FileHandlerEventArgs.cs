/*
 * Carries a file name for file handling events; the parameterless constructor sets it to an empty
 * string.
 */
using System;

namespace Fraktexport.EventLog
{
    public class FileHandlerEventArgs : EventArgs
    {
        public FileHandlerEventArgs() : this(string.Empty) { }

        public FileHandlerEventArgs(string filename)
        {
            Filename = filename;
        }

        public string Filename { get; set; }
    }
}
