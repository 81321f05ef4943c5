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
	/// <summary>
	/// Cache is keyed by upper-cased article number. Entries stay until Clear.
	/// </summary>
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

		internal ArticleModel Get(string artno) {
			if( CurrentErpSystem.IsFigurator() ) {
				// A null or empty number maps to the empty key.
				var ch = string.IsNullOrEmpty(artno) ? string.Empty : artno.ToUpper();
				if( Cache.ContainsKey(ch) ) {
					return Cache[ch];
				}

				var tmp = FiguratorService.GetSync(artno);

				if( tmp == null ) {
					return null;
				}

				// Stored under the service's Id but read back by the requested number, so the two
				// must be equal ignoring case.
				Cache.Add(tmp.Id.ToUpper(), new ArticleModel
				{
						Artno  = tmp.Id,
						Weight = Convert.ToDecimal(tmp.PhysicalDimensions.Weight),
						Volume = Convert.ToDecimal(tmp.PhysicalDimensions.Length * tmp.PhysicalDimensions.Width *
						                           tmp.PhysicalDimensions.Height)
				});
				return Cache[ch];
			}

			var ch2 = string.IsNullOrEmpty(artno) ? string.Empty : artno.ToUpper();
			if( Cache.ContainsKey(ch2) ) {
				return Cache[ch2];
			}

			using( var ah = new Article() ) {
				// Set so that MatchOnKeyField below searches by article number.
				ah.AdkSortOrder = AdkNet4Wrapper.Api.ADK_SORT_ORDER.ADK_SORT_BY_ARTICLE_NUMBER;
				if( !ah.MatchOnKeyField(artno) ) {
					return null;
				}

				Cache.Add(artno.ToUpper(), new ArticleModel
				{
						Artno  = ah.ArticleNumber,
						Weight = Convert.ToDecimal(ah.Weight),
						Volume = Convert.ToDecimal(ah.Volume)
				});
				return Cache[ch2];
			}
		}
	}
}
