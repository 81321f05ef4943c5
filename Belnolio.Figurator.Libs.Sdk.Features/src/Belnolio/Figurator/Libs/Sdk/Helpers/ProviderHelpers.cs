/*
 * Collects every item from a paged endpoint by calling a caller-supplied fetch delegate once per
 * page and appending each page's data to one list. One overload is for top-level lists. The other
 * passes an extra entity id through to the delegate, as the line providers'
 * GetListAsync(journalId, page, size) methods need. Both stop when the server's page metadata
 * shows that nothing is left.
 */
using Belnolio.Figurator.Libs.Shared.Features.Api.Pagination.Models;

namespace Belnolio.Figurator.Libs.Sdk.Helpers
{
    public static class ProviderHelpers
    {
        /// <summary>
        /// Always sends at least one request, starting at page 1, and asks for pages strictly in
        /// order.
        /// </summary>
        public static async Task<List<T>> GetAllEntitiesAsync<T, TQuery>(Func<TQuery, int, int, Task<PaginatedResponse<T>>> fetchFunction, TQuery query, int pageSize = 50)
        {
            var entities = new List<T>();
            var currentPageNumber = 1;

            bool hasMorePages;
            do
            {
                var response = await fetchFunction(query, currentPageNumber, pageSize);
                entities.AddRange(response.Data);
                // The stop test uses the page number and size that the server reports, not the
                // local counter. With TotalCount 120 and PageSize 50 it continues after page 1 (50
                // < 120) and page 2 (100 < 120), then stops after page 3 (150). A reported
                // PageSize of 0 stops the loop at once.
                hasMorePages = response.Meta.PageSize > 0 && response.Meta.CurrentPage * response.Meta.PageSize < response.Meta.TotalCount;
                currentPageNumber++;

            } while (hasMorePages);

            return entities;
        }

        public static async Task<List<T>> GetAllEntitiesAsync<T, TQuery>(Func<string, TQuery, int, int, Task<PaginatedResponse<T>>> fetchFunction, string entityId, TQuery query, int pageSize = 50)
        {
            var entities = new List<T>();
            var currentPageNumber = 1;

            bool hasMorePages;
            do
            {
                var response = await fetchFunction(entityId, query, currentPageNumber, pageSize);
                entities.AddRange(response.Data);
                // Same stop rule as the first overload. The entityId is passed unchanged to every
                // page request.
                hasMorePages = response.Meta.PageSize > 0 && response.Meta.CurrentPage * response.Meta.PageSize < response.Meta.TotalCount;
                currentPageNumber++;

            } while (hasMorePages);

            return entities;
        }
    }
}
