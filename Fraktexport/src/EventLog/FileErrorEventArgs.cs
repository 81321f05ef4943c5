/*
 * Carries an error message and an optional file name for file errors; the one-argument constructor
 * sets Filename to an empty string.
 */
using System;

namespace Fraktexport.EventLog
{
    public class FileErrorEventArgs : EventArgs
    {
        public FileErrorEventArgs(string error) : this(error, string.Empty) {}

        public FileErrorEventArgs(string error, string filename)
        {
            ErrorMessage = error;
            Filename = filename;
        }
        public string ErrorMessage { get; set; }

        public string Filename { get; set; }
    }
}
