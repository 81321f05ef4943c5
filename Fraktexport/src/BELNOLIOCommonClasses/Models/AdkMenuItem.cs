/*
 * Holds the settings of one integration menu entry; Create fills them all in one call.
 */
namespace BELNOLIOCommonClasses.Models
{
    /// <summary>
    /// One entry the program puts in the integration menu.
    /// </summary>
    public class AdkMenuItem
    {
        public string AppName { get; set; }
        public string SubMenu { get; set; }
        public string ExePath { get; set; }
        public string Params { get; set; }
        public string Title { get; set; }
        public string ModuleId { get; set; }
        public int MenuItemId { get; set; }

        /// <summary>
        /// Copies each argument into its property unchanged; the parameters argument is stored in
        /// Params.
        /// </summary>
        public static AdkMenuItem Create(string appName, string subMenu, string exePath, string parameters, string title, string moduleId, int menuItemId)
        {
            return new AdkMenuItem
            {
                AppName = appName,
                SubMenu = subMenu,
                ExePath = exePath,
                Params = parameters,
                Title = title,
                ModuleId = moduleId,
                MenuItemId = menuItemId,
            };
        }
    }
}
