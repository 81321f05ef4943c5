/*
 * Reads the FraktExport.CustomEvents section from the application configuration and exposes two
 * child elements, AfterFinishLogTrade and AfterSentToLogTrade, each holding its own CustomEvents
 * list; callers obtain it through GetConfig.
 */
using System.Configuration;

namespace Fraktexport.Interop
{
    public class CustomEventsConfigSections : ConfigurationSection
    {
        public const string DefaultConfigSectionName = "FraktExport.CustomEvents";

        public static CustomEventsConfigSections GetConfig()
        {
            var section = ConfigurationManager.GetSection(CustomEventsConfigSections.DefaultConfigSectionName);
            // A missing section yields a new empty instance, so callers get default element values
            // instead of null.
            if (section == null)
            {
                return new CustomEventsConfigSections();
            }
            // This cast throws if the section name is registered with another handler type.
            return (CustomEventsConfigSections)section;
        }

        [ConfigurationProperty("AfterFinishLogTrade")]
        public AfterFinishLogTrade AfterFinishLogTrade
        {
            get
            {
                return this["AfterFinishLogTrade"] as AfterFinishLogTrade;
            }
        }

        [ConfigurationProperty("AfterSentToLogTrade")]
        public AfterSentToLogTrade AfterSentToLogTrade
        {
            get
            {
                return this["AfterSentToLogTrade"] as AfterSentToLogTrade;
            }
        }
    }
}
