namespace BELNOLIO.Helpers.AdkDataDefines
{
    /// <summary>
    /// Table numbers of the ADK databases the program reads and writes.
    /// </summary>
    public static class AdkTable
    {
        public const int Customer = 0;
        public const int Article = 1;
        public const int OrderHead = 2;
        public const int TermsOfDelivery = 13;
        public const int WayOfDelivery = 14;
        public const int Company = 27;
        public const int Dispatcher = 31;
        public const int Contact = 48;
        public const int DeliveryAddress = 57;
        public const int Package = 94;

        /// <summary>
        /// Tables whose key field (field 0) is a number rather than a text.
        /// </summary>
        public static bool HasNumericKey(int table)
        {
            return table == OrderHead;
        }
    }

    /// <summary>
    /// Fields of the order head (table 2).
    /// </summary>
    public static class OrderField
    {
        public const int DocumentNumber = 0;
        public const int DocumentCancelled = 5;
        public const int DocumentPrinted = 6;
        public const int DocumentNotDone = 7;
        public const int ExtraDocumentPrinted = 8;
        public const int OrderPickPrinted = 9;
        public const int OrderDelivered = 10;
        public const int OrderDeliveryNotePrinted = 11;
        public const int InvoiceNumber = 12;
        public const int CustomerNumber = 14;
        public const int CustomerName = 15;
        public const int Dispatcher = 20;
        public const int CodeOfWayOfDelivery = 21;
        public const int CodeOfTermsOfDelivery = 22;
        public const int Cargo = 56;
        public const int LocalRemark = 105;
        public const int StockShipVerDate = 122;
        public const int Rows = 200;
    }

    /// <summary>
    /// Fields of an order row.
    /// </summary>
    public static class OrderRowField
    {
        public const int ArticleNumber = 0;
        public const int Text = 1;
        public const int Ordered = 2;
        public const int Delivered = 3;
    }

    /// <summary>
    /// Fields of the article table (1); weight and volume are the numbers GoodsItemWeightField names.
    /// </summary>
    public static class ArticleField
    {
        public const int ArticleNumber = 0;
        public const int Name = 1;
        public const int Weight = 17;
        public const int Volume = 18;
    }

    /// <summary>
    /// Fields of the code lists: terms of delivery (13), ways of delivery (14), dispatchers (31).
    /// </summary>
    public static class CodeField
    {
        public const int Code = 0;
        public const int Text = 1;
        public const int OurCustomerNumber = 2;
    }

    /// <summary>
    /// Fields of the company record (27).
    /// </summary>
    public static class CompanyField
    {
        public const int Name = 0;
    }

    /// <summary>
    /// Fields of the contact table (48).
    /// </summary>
    public static class ContactField
    {
        public const int CustomerNumber = 0;
        public const int Name = 1;
        public const int Email = 2;
        public const int MobilePhone = 3;
    }

    /// <summary>
    /// Fields of the delivery address table (57).
    /// </summary>
    public static class DeliveryAddressField
    {
        public const int Id = 0;
        public const int CustomerNumber = 1;
        public const int DeliveryName = 2;
        public const int DeliveryAddress = 3;
        public const int DeliveryAddress2 = 4;
        public const int Zipcode = 5;
        public const int City = 6;
        public const int CodeOfCountry = 7;
        public const int Country = 8;
        public const int VisitingAddress = 9;
        public const int Eanloc = 10;
        public const int Telephone1 = 11;
        public const int Telephone2 = 12;
        public const int Telephone3 = 13;
        public const int Fax = 14;
        public const int Timestamp = 15;
    }

    /// <summary>
    /// Fields of the package (kolli) table (94); a package belongs to the order in ConnectionDocument.
    /// </summary>
    public static class PackageField
    {
        public const int ConnectionDocument = 0;
        public const int PackageNumber = 1;
        public const int Quantity = 2;
        public const int GrossWeight = 3;
        public const int GrossVolume = 4;
        public const int NetWeight = 5;
        public const int NetVolume = 6;
        public const int Area = 7;
        public const int PackageType = 8;
        public const int PackageReference = 9;
        public const int Ident = 10;
        public const int BatchNumber = 11;
        public const int BestBefore = 12;
    }
}
