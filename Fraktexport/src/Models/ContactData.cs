namespace Fraktexport.Models
{
    /// <summary>
    /// The order's contact: e-mail, customer number and mobile phone.
    /// </summary>
    public class ContactData
    {
        public string Email { get; set; }
        public string CustomerNo { get; set; }
        public string Mobile { get; set; }
    }
}
