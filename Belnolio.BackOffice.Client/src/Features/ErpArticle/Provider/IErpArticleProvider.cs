/*
 * Contract for ERP article operations on BackOfficeErpArticle, keyed by a long id: get one, and a
 * paged list with an optional GetAllErpArticlesQuery filter (page 1 and 50 per page by default).
 * It also covers create and update, which return an article.
 */
using Belnolio.BackOffice.Client.Features.ErpArticle.Models;
using Belnolio.BackOffice.Shared.Models.Api;
using Belnolio.BackOffice.Shared.Models.ErpArticle;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Belnolio.BackOffice.Client.Features.ErpArticle.Provider;

public interface IErpArticleProvider
{
    Task<BackOfficeErpArticle> GetAsync(long id);
    Task<PagedResponse<List<BackOfficeErpArticle>>> GetAllAsync(int currentPage = 1, int pageSize = 50, GetAllErpArticlesQuery? query = null);
    Task<BackOfficeErpArticle> CreateAsync(BackOfficeErpArticle article);
    Task<BackOfficeErpArticle> UpdateAsync(BackOfficeErpArticle article);
}
