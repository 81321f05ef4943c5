namespace Fraktexport.Models
{
    /// <summary>
    /// One order row: the article and its delivered and ordered quantities.
    /// </summary>
    public class OrderRowItem
    {
        public string ArticleNo { get; set; }
        public double Delivered { get; set; }
        public double Ordered { get; set; }
    }
}
