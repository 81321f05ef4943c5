/*
 * Caches article weight and volume, keyed by upper-cased article number, in a lazily created
 * singleton. On a cache miss it reads either the Figurator product service or the ADK article
 * register. Clear empties the cache so later reads fetch again.
 */
#region

using BELNOLIO.Adk.Models;
using Belnolio.Figurator.Libs.Shared.Features.Journal.Stock.Product;
using Fraktexport.ErpProvider.Figurator.Services;
using Fraktexport.Helpers;
using Fraktexport.Models;
using System;
using System.Collections.Generic;

#endregion

namespace Fraktexport.Controllers {
	public class ArticleController {
		private static ArticleController instance;

		public static ArticleController Instance {
			get {
				if( instance == null ) {
					instance = new ArticleController();
				}

				return instance;
			}
		}

		public Dictionary<string, ArticleModel> Cache { get; set; }

		public ArticleController() {
			Cache = new Dictionary<string, ArticleModel>();
		}

		public void Clear() {
			Cache.Clear();
		}

		/// <summary>
		/// A null or empty article number uses the empty-string key. A lookup that finds nothing
		/// returns null and is not cached, so the next call asks again.
		/// </summary>
		internal ArticleModel Get(string artno) {
			if( CurrentErpSystem.IsFigurator() ) {
				var figuratorKey = string.IsNullOrEmpty(artno) ? string.Empty : artno.ToUpper();
				if( Cache.ContainsKey(figuratorKey) ) {
					return Cache[figuratorKey];
				}

				var product = FiguratorService.GetSync(artno);

				if( product == null ) {
					return null;
				}

				// Volume is length × width × height, for example 2 × 3 × 4 = 24. The entry is
				// keyed by the product's own id, upper-cased.
				Cache.Add(product.Id.ToUpper(), new ArticleModel
				{
						Artno  = product.Id,
						Weight = Convert.ToDecimal(product.PhysicalDimensions.Weight),
						Volume = Convert.ToDecimal(product.PhysicalDimensions.Length * product.PhysicalDimensions.Width *
						                           product.PhysicalDimensions.Height)
				});
				return Cache[figuratorKey];
			}

			var key = string.IsNullOrEmpty(artno) ? string.Empty : artno.ToUpper();
			if( Cache.ContainsKey(key) ) {
				return Cache[key];
			}

			using( var article = new Article() ) {
				// Sorts by article number, so MatchOnKeyField searches on the article number.
				article.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SORT_BY_ARTICLE_NUMBER;
				if( !article.MatchOnKeyField(artno) ) {
					return null;
				}

				Cache.Add(artno.ToUpper(), new ArticleModel
				{
						Artno  = article.ArticleNumber,
						Weight = Convert.ToDecimal(article.Weight),
						Volume = Convert.ToDecimal(article.Volume)
				});
				return Cache[key];
			}
		}
	}
}
