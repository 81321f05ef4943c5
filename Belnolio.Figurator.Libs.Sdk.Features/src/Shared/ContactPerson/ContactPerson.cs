/*
 * A contact person model that holds only a full name, a list query with free text, and a provider
 * that fetches one person by id.
 */
namespace Belnolio.Figurator.Libs.Shared.Features.ContactPerson.Models
{
	public class BelnolioContactPerson
	{
		public string FullName { get; set; }
	}

	public class BelnolioContactPersonListQuery
	{
		public string Query { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.ContactPerson.Interfaces
{
	using Belnolio.Figurator.Libs.Shared.Features.ContactPerson.Models;

	public interface IContactPersonProvider
	{
		Task<BelnolioContactPerson> GetAsync(string id);
	}
}
