/*
 * Answers which ERP system is selected by comparing Globals.Settings.ErpSystemSelected with the
 * ErpSystems enum. The setting is read on every call, so the answers follow any change to the
 * settings.
 */
namespace Fraktexport.Helpers
{
    public static class CurrentErpSystem
    {
        public static bool IsFigurator()
        {
            return Globals.Settings.ErpSystemSelected == DataTypes.EnumDefs.ErpSystems.Figurator;
        }

        /// <summary>
        /// Returns the same comparison as IsFigurator.
        /// </summary>
        public static bool IsFiguratorWithNeedOfRefactor()
        {
            return Globals.Settings.ErpSystemSelected == DataTypes.EnumDefs.ErpSystems.Figurator;
        }

        public static bool IsVisma()
        {
            return Globals.Settings.ErpSystemSelected == DataTypes.EnumDefs.ErpSystems.Visma;
        }

        /// <summary>
        /// Returns the same comparison as IsVisma.
        /// </summary>
        public static bool IsVismaWithNeedOfRefactor()
        {
            return Globals.Settings.ErpSystemSelected == DataTypes.EnumDefs.ErpSystems.Visma;
        }
    }
}
