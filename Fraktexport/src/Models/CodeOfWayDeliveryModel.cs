namespace Fraktexport.Models
{
    /// <summary>
    /// A delivery method of the ERP.
    /// </summary>
    public class CodeOfWayDeliveryModel
    {
        public string CodeOfWayOfDeliverCode { get; set; }
        public string CodeOfWayOfDeliveryText { get; set; }
    }
}
