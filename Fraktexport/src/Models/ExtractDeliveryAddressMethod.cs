/*
 * Three numbered choices, where InvoiceAddress is zero and so the default for an unset field.
 */
namespace Fraktexport.Models
{
    public enum ExtractDeliveryAddressMethod
    {
        InvoiceAddress = 0,

        DeliveryNameOnly = 1,

        DeliveryAddress = 2,
    }
}
