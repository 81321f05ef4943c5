/*
 * Carries a profile name for a profile change; the name stays settable after construction.
 */
using System;

namespace Fraktexport.EventLog
{
    public class ProfileChangedEventArgs : EventArgs
    {
        public ProfileChangedEventArgs(string profilename)
        {
            ProfileName = profilename;
        }

        public string ProfileName { get; set; }
    }
}
