namespace Belnolio.BackOffice.Client.Features.ErpArticle.Provider
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Belnolio.BackOffice.Client.Features.ErpArticle.Models;
    using Belnolio.BackOffice.Shared.Models.Api;
    using Belnolio.BackOffice.Shared.Models.ErpArticle;
    using Flurl;
    using Flurl.Http;

    /// <summary>
    /// The back office article provider.
    /// </summary>
    public class ErpArticleProvider : IErpArticleProvider
    {
        /// <summary>
        /// The http client.
        /// </summary>
        private readonly IFlurlClient _client;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErpArticleProvider"/> class.
        /// </summary>
        /// <param name="client">
        /// The client.
        /// </param>
        public ErpArticleProvider(IFlurlClient client)
        {
            _client = client;
        }

        /// <summary>
        /// The get async.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<BackOfficeErpArticle> GetAsync(long id)
        {
            // Requests api/v1/articles/{id}. Unlike customers, the id here is a long.
            return await _client
                .Request("api", "v1", "articles")
                .AppendPathSegment(id)
                .GetJsonAsync<BackOfficeErpArticle>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// The get all async.
        /// </summary>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<PagedResponse<List<BackOfficeErpArticle>>> GetAllAsync(int currentPage = 1, int pageSize = 50, GetAllErpArticlesQuery query = null)
        {
            // Paging parameters are always sent. The defaults ask for page 1 with 50 articles.
            var request = _client
                .Request("api", "v1", "articles")
                .SetQueryParam("currentPage", currentPage)
                .SetQueryParam("pageSize", pageSize);

            // A null query sends only the paging parameters.
            if (query == null)
            {
                return await request.GetJsonAsync<PagedResponse<List<BackOfficeErpArticle>>>(completionOption: HttpCompletionOption.ResponseContentRead);
            }

            // Null and empty numbers are both left off rather than sent blank.
            if (!string.IsNullOrEmpty(query.Number))
            {
                request.SetQueryParam("number", query.Number);
            }

            // The check is on HasValue, not on the value itself, so an id of 0 is still sent.
            if (query.FreshworksId.HasValue)
            {
                request.SetQueryParam("freshworksId", query.FreshworksId);
            }

            // The date is added only when it has a value.
            if (query.LastModifiedDate.HasValue)
            {
                request.SetQueryParam("lastModifiedDate", query.LastModifiedDate);
            }

            return await request.GetJsonAsync<PagedResponse<List<BackOfficeErpArticle>>>(completionOption: HttpCompletionOption.ResponseContentRead);
        }

        /// <summary>
        /// The create async.
        /// </summary>
        /// <param name="article">
        /// The article.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<BackOfficeErpArticle> CreateAsync(BackOfficeErpArticle article)
        {
            // POSTs to the collection and deserializes the response body as the article the server
            // returns.
            return await _client
                .Request("api", "v1", "articles")
                .PostJsonAsync(article, completionOption: HttpCompletionOption.ResponseContentRead)
                .ReceiveJson<BackOfficeErpArticle>();
        }

        /// <summary>
        /// The update async.
        /// </summary>
        /// <param name="article">
        /// The article.
        /// </param>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<BackOfficeErpArticle> UpdateAsync(BackOfficeErpArticle article)
        {
            // PUTs to api/v1/articles/{article.Id}. The path id comes from the body object, so Id
            // must be set first.
            return await _client
                .Request("api", "v1", "articles")
                .AppendPathSegment(article.Id)
                .PutJsonAsync(article, completionOption: HttpCompletionOption.ResponseContentRead)
                .ReceiveJson<BackOfficeErpArticle>();
        }
    }
}
