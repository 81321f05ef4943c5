namespace Fraktexport.DataTypes
{
    /// <summary>
    /// Where one dangerous-goods detail comes from: a table (Models.CustomTables) and a field name,
    /// or for fixed values the value itself.
    /// </summary>
    public class DangerousGoodsFieldMap
    {
        public int Table { get; set; }
        public string FieldName { get; set; }
    }
}
