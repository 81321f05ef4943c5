namespace Fraktexport.DataTypes
{
    /// <summary>
    /// Pairs the ERP's package code with LogTrade's (FraktExportSettings.PackageTranslations).
    /// </summary>
    public class PackageTranslationItem
    {
        public string VismaCode { get; set; }
        public string LTCode { get; set; }
    }
}
