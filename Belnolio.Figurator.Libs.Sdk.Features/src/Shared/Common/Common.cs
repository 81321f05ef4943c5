/*
 * Plain models shared across features: change tracking, zip code data and addresses, the order
 * header with its printed flags and two addresses, and the journal kinds of an order. They hold no
 * logic of their own. Other models embed them as properties, such as the company address, the
 * sales order and the shipping info.
 */
namespace Belnolio.Figurator.Libs.Shared.Features.Common.Models
{
	public class BelnolioChangeTracking
	{
		public DateTime CreatedDate { get; set; }
	}

	public class BelnolioZipCodeData
	{
		public string Zipname { get; set; }
		public string Cityname { get; set; }
		/// <summary>
		/// Country key of the zip code, kept as a string.
		/// </summary>
		public string FK_CountryID { get; set; }
	}

	public class BelnolioAddress
	{
		public string AddressName { get; set; }
		public string Street { get; set; }
		public string Email { get; set; }
		public string Phone { get; set; }
		public BelnolioZipCodeData BelnolioZipCodeData { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Common.Models.Order
{
	public class BelnolioPrinted
	{
		public bool Confirmation { get; set; }
		public bool PickingList { get; set; }
	}

	public class BelnolioOrderHeader
	{
		public string Name { get; set; }
		public string Note { get; set; }
		public string DeliveryTermId { get; set; }
		public string DeliveryMethod { get; set; }
		public string FreightForwarderId { get; set; }
		public string ContactEmail { get; set; }
		public string ContactPhone { get; set; }
		public string AccountManagerId { get; set; }
		public string ContactPersonId { get; set; }
		/// <summary>
		/// Whether the confirmation and the picking list have been printed.
		/// </summary>
		public BelnolioPrinted BelnolioPrinted { get; set; }
		public BelnolioAddress BelnolioDeliveryAddress { get; set; }
		public BelnolioAddress BelnolioInvoiceAddress { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Journal.Common
{
	/// <summary>
	/// Used by the journal list query and by LatestJournal to pick which kind of journal is meant.
	/// </summary>
	public enum BelnolioOrderJournalType
	{
		BelnolioSalesOrder,
		BelnolioPackingList
	}
}
