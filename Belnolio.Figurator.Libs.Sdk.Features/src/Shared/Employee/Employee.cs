/*
 * An employee model that holds only a complete name, a list query with free text, and a provider
 * that fetches one employee by id.
 */
namespace Belnolio.Figurator.Libs.Shared.Features.Employee.Models
{
	public class BelnolioEmployee
	{
		public string Completename { get; set; }
	}

	public class BelnolioEmployeeListQuery
	{
		public string Query { get; set; }
	}
}

namespace Belnolio.Figurator.Libs.Shared.Features.Employee.Interfaces
{
	using Belnolio.Figurator.Libs.Shared.Features.Employee.Models;

	public interface IEmployeeProvider
	{
		Task<BelnolioEmployee> GetAsync(string id);
	}
}
