namespace Fraktexport.Controllers
{
    using BELNOLIO.Adk.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Fraktexport.Models;

    /// <summary>
    /// Reads and writes the order in Visma Administration; the company must be open.
    /// </summary>
    public class OrderController
    {
        /// <summary>
        /// Article number, delivered and ordered quantity of each row of the order.
        /// </summary>
        public IEnumerable<ArticleQuantity> GetArticleQuants(double orderno)
        {
            using (var order = FindOrder(orderno))
            {
                return order.GetRows()
                    .Select(r => new ArticleQuantity { ArtNo = r.ArticleNumber, Delivered = r.Delivered, Ordered = r.Ordered })
                    .ToArray();
            }
        }

        /// <summary>
        /// Adds the text after the order's local remark, separated by a space.
        /// </summary>
        public void AddToLocalRemark(double orderno, string text)
        {
            using (var order = FindOrder(orderno))
            {
                var remark = order.Local_remark.Trim();
                order.Local_remark = string.IsNullOrEmpty(remark) ? text : remark + " " + text;
                order.UpdateRecord();
            }
        }

        /// <summary>
        /// The package codes to choose from for the product: LogTrade's and the user's own.
        /// </summary>
        public static object GetProductCodes(string productCode)
        {
            return Globals.AllLogTradeSpeditors
                .Select(s => new { TypeOfPackageCode = s.Code, TypeOfPackages = s.Description })
                .ToArray();
        }

        private static Order FindOrder(double orderno)
        {
            var order = new Order();
            if (!order.MatchOnKeyField(orderno.ToString()))
            {
                order.Dispose();
                throw new Exception("Failed to locate order: " + orderno);
            }
            return order;
        }
    }
}
