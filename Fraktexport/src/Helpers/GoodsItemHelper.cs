/*
 * Turns an order's shipping data into goods item rows for a freight booking. The rows come from
 * the order's kolli records, a summary of its article lines, the logistics database or a sales
 * order, or a single row of carrier defaults. Most paths apply the carrier settings the same way:
 * a zero gross weight or volume takes the carrier's default (zero when unset). Article-based paths
 * group order lines by upper-cased article number and look every article up through GetArticles,
 * which throws on an unknown one. ToItems converts the models to the web service's goods item
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.Models;

namespace Fraktexport.Helpers
{
    public static class GoodsItemExtension
    {
        /// <summary>
        /// Runs as an iterator, so each model is converted only as the result is enumerated, and
        /// enumerating it again converts again.
        /// </summary>
        public static IEnumerable<info.logtrade.webservices.GoodsItem> ToItems(this IEnumerable<GoodsItemModel> list)
        {
            foreach (var item in list)
            {
                yield return item.ToGoodsItem();
            }


        }
    }

    public class GoodsItemHelper
    {
        /// <summary>
        /// Yields one goods item per kolli row; as an iterator, it queries KolliController only
        /// when enumeration starts. Dimensions stay null, a null package type becomes an empty
        /// code, and a zero weight or volume takes the carrier default.
        /// </summary>
        internal static IEnumerable<GoodsItemModel> CreateGoodsItemsFromKolli(double orderno, SpeditorSetting speditorProps)
        {
            var all = KolliController.GetKollisForOrder(orderno);
            foreach (var item in all)
            {

                var g = new GoodsItemModel()
                {
                    NumberOfPackages = Convert.ToInt32(item.Qty),
                    GrossWeight = Convert.ToDecimal(item.GrossWeight),
                    Volume = Convert.ToDecimal(item.GrossVolume),
                    Width = null,
                    Height = null,
                    Length = null,
                    LoadingMeters = Convert.ToDecimal(item.Area),
                    TypeOfPackageCode = (item.PackageType ?? string.Empty).ToUpper(),
                };
                if (decimal.Zero == g.GrossWeight) g.GrossWeight = speditorProps.DefaultWeight.GetValueOrDefault();
                if (decimal.Zero == g.Volume) g.Volume = speditorProps.DefaultVolume.GetValueOrDefault();
                yield return g;
            }

        }
        /// <summary>
        /// Groups order lines that have a non-blank article number by that number upper-cased, so
        /// a12 and A12 form one group, and yields one entry per group whose article was found.
        /// Weight and Volume are the article's own values (zero when unset) and are not multiplied
        /// by the delivered quantity.
        /// </summary>
        internal static IEnumerable<Models.ArticleDataModel> GetOrderArticleSummary(double ordernr, SpeditorSetting speditorProps)
        {

            var all = from x in GetArticleQuantsFromOrder(ordernr).Where(x => !String.IsNullOrWhiteSpace(x.ArtNo))
                      group x by x.ArtNo.ToUpper() into g
                      let item = new
                      {
                          product = g.Key,
                          items = g
                      }
                      select item;

            var articleNumbers = (from x in all
                                  select x.product).ToArray();

            // GetArticles runs once, when enumeration begins; an unknown article number throws
            // before any entry is yielded.
            var articles = from x in GetArticles(articleNumbers)
                           select x;


            foreach (var item in all)
            {
                var query = from x in articles
                            where x.Artno.ToUpper() == item.product
                            select x;
                if (query.Any())
                {
                    yield return new ArticleDataModel()
                    {
                        ArticleNo = item.product,
                        Lines = item.items.ToArray(),
                        Weight = query.First().Weight.GetValueOrDefault(0),
                        Volume = query.First().Volume.GetValueOrDefault(0)
                    };
                }

            }


        }

        /// <summary>
        /// Summarizes the whole order into one goods item of a single package with the carrier's
        /// default package type. Weight and volume are each summed only when the matching summarize
        /// setting is Always; otherwise they stay zero and fall back to the carrier default.
        /// </summary>
        internal static IEnumerable<GoodsItemModel> CreateGoodsItemsFromArticles(double ordernr, SpeditorSetting speditorProps)
        {

            var all = from x in GetArticleQuantsFromOrder(ordernr)
                      group x by x.ArtNo.ToUpper() into g
                      let item = new
                      {
                          product = g.Key,
                          items = g
                      }
                      select item;

            var articleNumbers = (from x in all
                                  select x.product).ToArray();

            var articles = GetArticles(articleNumbers);


            var goodsItem = new GoodsItemModel()
            {
                NumberOfPackages = 1,
                TypeOfPackageCode = speditorProps.DefaultPackageType.ToUpper(),
                Height = null,
                Length = null,
                Width = null,
            };
            decimal vol = 0, weight = 0;




            // For each article group, adds the delivered quantity times the article's unit value;
            // e.g. unit weight 2.5 with lines delivering 2 and 3 adds 5 + 7.5 = 12.5. Single
            // throws if no fetched article, or more than one, matches the group's number.
            foreach (var item in all)
            {
                var art = articles.Where(x => x.Artno.ToUpper() == item.product).Single();
                if (Globals.Settings.SummarizeWeightMode == EnumDefs.SummarizeWeightModes.Always)
                    weight = weight + item.items.Sum(w => (decimal)w.Delivered * art.Weight.GetValueOrDefault(0m));
                if (Globals.Settings.SummarizeVolumeMode == EnumDefs.SummarizeVolumeModes.Always)
                    vol = vol + item.items.Sum(w => (decimal)w.Delivered * art.Volume.GetValueOrDefault(0m));
            }
            // Math.Round without a mode rounds a midpoint to even, so 12.345 becomes 12.34.
            goodsItem.GrossWeight = Math.Round(weight, 2);
            goodsItem.Volume = Math.Round(vol, 2);
            // The zero check runs after rounding, so a total below 0.005 also falls back to the
            // default.
            if (goodsItem.GrossWeight == 0) goodsItem.GrossWeight = speditorProps.DefaultWeight.GetValueOrDefault();
            if (goodsItem.Volume == 0) goodsItem.Volume = speditorProps.DefaultVolume.GetValueOrDefault();
            yield return goodsItem;
        }

        

        

        /// <summary>
        /// Fetches the numbers one at a time through a new ArticleController; the first unknown
        /// number aborts with an exception that names it. The result therefore holds one article
        /// per input number, in input order.
        /// </summary>
        private static List<ArticleModel> GetArticles(string[] articlenumbers)
        {
            ArticleController articleController = new ArticleController();
            var result = new List<ArticleModel>();
            foreach (var item in articlenumbers)
            {
                var article = articleController.Get(item);
                if (article == null)
                    throw new Exception("Saknar produkt:" + item);
                result.Add(article);
            }
            return result;
        }

        /// <summary>
        /// The source of the lines depends on the ERP system check. The result is copied into an
        /// array so the grouping queries built on it can be enumerated repeatedly without querying
        /// the order again.
        /// </summary>
        private static ArticleQuantity[] GetArticleQuantsFromOrder(double ordernr)
        {
            OrderController orderController = new OrderController();


            IEnumerable<ArticleQuantity> quants = new List<ArticleQuantity>();
            if (CurrentErpSystem.IsFiguratorWithNeedOfRefactor())
            {
                quants = FiguratorController.GetArticleQuants(ordernr);
            }
            else
            {
                quants = orderController.GetArticleQuants(ordernr);
            }
            return quants.ToArray();
        }

        /// <summary>
        /// Returns one package with the carrier's default package type, weight and volume.
        /// </summary>
        internal static GoodsItemModel[] CreateDefaultRow(SpeditorSetting speditorProps)
        {
            return new GoodsItemModel[]
            {
                new GoodsItemModel()
                    {
                        TypeOfPackageCode = speditorProps.DefaultPackageType.ToUpper(),
                        NumberOfPackages = 1,
                        GrossWeight = speditorProps.DefaultWeight.GetValueOrDefault(),
                        Volume = speditorProps.DefaultVolume.GetValueOrDefault()
                    }
            };
        }
        /// <summary>
        /// Loads stored goods items and normalizes them: a blank package code takes the carrier
        /// default, other codes are upper-cased, and a zero weight or volume takes the carrier
        /// default. When CurrentErpSystem.IsFigurator() holds, the rows come from salesOrder and
        /// ordernr is not used; otherwise they come from the logistics database by ordernr.
        /// </summary>
        internal static GoodsItemModel[] CreateGoodsItemsFromLogistikDb(string ordernr, SpeditorSetting speditorProps, Belnolio.Figurator.Libs.Shared.Features.Sales.SalesOrder.Models.BelnolioSalesOrder salesOrder = null)
        {

            if (CurrentErpSystem.IsFigurator())
            {
                var res = Controllers.FiguratorController.GetGoodsItemsForOrder(salesOrder).ToArray();
                foreach (var g in res)
                {
                    if (string.IsNullOrWhiteSpace(g.TypeOfPackageCode)) g.TypeOfPackageCode = speditorProps.DefaultPackageType.ToUpper();
                    else g.TypeOfPackageCode = g.TypeOfPackageCode.ToUpper();
                    if (g.GrossWeight == decimal.Zero)
                        g.GrossWeight = speditorProps.DefaultWeight.GetValueOrDefault();
                    if (g.Volume == decimal.Zero)
                        g.Volume = speditorProps.DefaultVolume.GetValueOrDefault();
                }
                return res;
            }
            else
            {
                using (var logistikDb = new LogistikDBHelper())
                {

                    // ToArray reads all rows while the database helper is still open, before the
                    // using block disposes it.
                    var res = logistikDb.GetGoodsItemsForOrder(ordernr).ToArray();
                    foreach (var g in res)
                    {
                        if (string.IsNullOrWhiteSpace(g.TypeOfPackageCode)) g.TypeOfPackageCode = speditorProps.DefaultPackageType.ToUpper();
                        else g.TypeOfPackageCode = g.TypeOfPackageCode.ToUpper();
                        if (g.GrossWeight == decimal.Zero)
                            g.GrossWeight = speditorProps.DefaultWeight.GetValueOrDefault();
                        if (g.Volume == decimal.Zero)
                            g.Volume = speditorProps.DefaultVolume.GetValueOrDefault();
                    }
                    return res;
                }
            }
        }
    }
}
