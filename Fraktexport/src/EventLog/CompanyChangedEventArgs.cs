/*
 * Carries a company name for a company change; the constructor's newpath argument becomes
 * CompanyName.
 */
using System;

namespace Fraktexport.EventLog
{
    public class CompanyChangedEventArgs : EventArgs
    {
        public CompanyChangedEventArgs(string newpath)
        {
            CompanyName = newpath;
        }

        public string CompanyName { get; set; }
    }
}
