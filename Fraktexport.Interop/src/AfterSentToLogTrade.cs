/*
 * Binds a configuration element shaped exactly like AfterFinishLogTrade: one CustomEvents child
 * whose entries are written as CustomEvent tags in the XML.
 */
using System.Configuration;

namespace Fraktexport.Interop
{
    public class AfterSentToLogTrade : ConfigurationElement
    {
        [ConfigurationProperty("CustomEvents")]
        [ConfigurationCollection(typeof(CustomEvents), AddItemName = "CustomEvent")]
        public CustomEvents CustomEvents
        {
            get
            {
                return this["CustomEvents"] as CustomEvents;
            }
        }
    }
}
