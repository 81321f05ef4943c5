using Fraktexport.DataTypes;

namespace Fraktexport.Models
{
    /// <summary>
    /// A dangerous article on an order: its settings, the article number on the order and the
    /// delivered quantity.
    /// </summary>
    public class DangerousGoodsTuple
    {
        public DangerousArticleSettings Prefs { get; set; }
        public string Line { get; set; }
        public double Qty { get; set; }
    }
}
