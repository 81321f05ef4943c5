namespace Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models
{
	/// <summary>
	/// One page of a list call: the items and where the page lies in the whole list.
	/// </summary>
	public class PaginatedResponse<T>
	{
		public List<T> Data { get; set; } = new List<T>();
		public PaginationMeta Meta { get; set; } = new PaginationMeta();
	}

	public class PaginationMeta
	{
		public int CurrentPage { get; set; }
		public int PageSize { get; set; }
		public int TotalCount { get; set; }
	}
}
