namespace Fraktexport.Models
{
    /// <summary>
    /// A delivery term of the ERP.
    /// </summary>
    public class TermsOfDeliveryModel
    {
        public string Code { get; set; }
        public string Text { get; set; }
    }
}
