using System.Collections.Generic;

namespace Fraktexport.DataTypes
{
    /// <summary>
    /// A settings profile shown in the settings dialog.
    /// </summary>
    public class SettingsProfile
    {
    }

    /// <summary>
    /// The program's own settings profile: the carrier mappings and the dangerous articles of the
    /// current settings.
    /// </summary>
    public class AppSettingsProfile : SettingsProfile
    {
        public List<SpeditorSetting> DispatcherSettings { get; set; }

        public List<DangerousArticleSettings> DangerousArticleSettings { get; set; } = Globals.Settings.DangerousArticles;
    }
}
