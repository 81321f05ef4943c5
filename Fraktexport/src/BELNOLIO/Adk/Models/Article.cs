namespace BELNOLIO.Adk.Models
{
    using BELNOLIO.Helpers.AdkDataDefines;

    /// <summary>
    /// An article (table 1) with its weight and volume.
    /// </summary>
    public class Article : AdkModel
    {
        public Article()
            : base(AdkTable.Article)
        {
        }

        public string ArticleNumber => AsString(ArticleField.ArticleNumber);
        public double Weight => AsDouble(ArticleField.Weight);
        public double Volume => AsDouble(ArticleField.Volume);
    }
}
