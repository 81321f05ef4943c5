/*
 * Pairs an order number with an array of KolliModel items.
 */
namespace Fraktexport.Models
{
    public class TraceOrderModel
    {
        public decimal OrderNo { get; set; }
        public KolliModel[] Items { get; set; }
    }

}
