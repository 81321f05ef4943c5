/*
 * Turns article dangerous-goods settings into DangerousGoodsItemModel rows and splits those rows.
 * Each setting is a DangerousGoodsFieldMap whose Table and FieldName are resolved by TryGetValue
 * or TryGetDecimal; TryGetInt and TryGetBool are built on top of those two. A FixedValue map
 * yields its FieldName as the value. CreateBindingList wraps released tuples as DangerousRowsItem
 * entries, CreateFrom builds a model from one entry scaled by its released quantity, UpdateFrom
 * overwrites a model with per-article values, and Split divides one row's packages, weights and
 * volume across several rows.
 */
using Fraktexport.Controllers;
using Fraktexport.DataTypes;
using Fraktexport.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Fraktexport.Dialogs
{
    public class DangerousGoodsHelper
    {
        /// <summary>
        /// Keeps the order of the input list; an empty list gives an empty binding list.
        /// </summary>
        public static BindingList<DangerousRowsItem> CreateBindingList(List<DangerousGoodsTuple> list)
        {
            var ret = new BindingList<DangerousRowsItem>();

            foreach (var item in list)
            {
                ret.Add(new DangerousRowsItem(item));
            }

            return ret;
        }

        public static bool TryGetBool(DangerousGoodsFieldMap dangerousGoodsFieldMap)
        {
            var stringResult = TryGetValue(dangerousGoodsFieldMap);
            var isBool = false;

            // Boolean.TryParse ignores case and surrounding white space, so "true" and " TRUE "
            // both count; null or any other text gives false.
            if (Boolean.TryParse(stringResult, out isBool))
            {
                return isBool;
            }

            return false;
        }

        public static decimal TryGetDecimal(DangerousGoodsFieldMap map)
        {
            try
            {
                if (null == map)
                {
                    return 0;
                }

                if (string.IsNullOrEmpty(map.FieldName))
                {
                    return 0;
                }

                // The map stores its table as a number, which is cast to CustomTables here to pick
                // the resolution path.
                var thisTable = (CustomTables)map.Table;

                object obj = null;

                switch (thisTable)
                {
                    case CustomTables.None:
                        return 0;
                    case CustomTables.FixedValue:
                        // Convert.ToDecimal parses with the current culture, so the decimal
                        // separator depends on the machine; text that fails to parse throws and is
                        // caught below, giving 0.
                        return Convert.ToDecimal(map.FieldName);
                    default:
                        break;
                }

                if (null == obj)
                {
                    return 0;
                }

                var property = obj.GetType().GetProperty(map.FieldName);
                if (null == property)
                {
                    return 0;
                }

                var val = property.GetValue(obj, null);

                if (null == val)
                {
                    return 0;
                }

                return System.Convert.ToDecimal(val);
            }
            catch (Exception ex)
            {
                // Every exception ends here and becomes 0, so a caller cannot tell a failed lookup
                // from a real zero.
                LogController.Log.Debug($"Misslyckades att hämta decimaltal", ex);
                return 0;
            }
        }

        public static int TryGetInt(DangerousGoodsFieldMap dangerousGoodsFieldMap)
        {
            // Convert.ToInt32 on a decimal rounds half to even, so 2.5 gives 2 and 3.5 gives 4; a
            // value outside the int range throws OverflowException, which is not caught here.
            return Convert.ToInt32(TryGetDecimal(dangerousGoodsFieldMap));
        }

        public static string TryGetValue(DangerousGoodsFieldMap map)
        {
            if (null == map)
            {
                return null;
            }

            if (string.IsNullOrEmpty(map.FieldName))
            {
                return null;
            }

            var thisTable = (CustomTables)map.Table;

            object obj = null;

            switch (thisTable)
            {
                case CustomTables.None:
                    return null;
                case CustomTables.FixedValue:
                    // For a fixed value the FieldName text itself is the value.
                    return map.FieldName;
                default:
                    break;
            }

            if (null == obj)
            {
                return null;
            }

            var property = obj.GetType().GetProperty(map.FieldName);
            if (null == property)
            {
                return null;
            }

            var val = property.GetValue(obj, null);

            if (null == val)
            {
                return null;
            }

            return System.Convert.ToString(val);
        }

        /// <summary>
        /// Skapar en ny post med innehåll från artikelkonfigurationen
        /// </summary>
        /// <param name="item"></param>
        public static DangerousGoodsItemModel CreateFrom(DangerousRowsItem item)
        {
            // The flag comes from the map's raw FieldName, not from TryGetValue; only an exact,
            // case-sensitive "Ja" sets it.
            var water = item.Prefs.MarinePollutant.FieldName == "Ja";

            // Weights and volume are per-unit values times the released quantity, e.g. a gross
            // weight of 2.5 with ReleasedQty 4 gives 10.
            var newItem = new DangerousGoodsItemModel
            {
                ClassificationCode = TryGetValue(item.Prefs.ClassificationCode),
                FlamingPoint = TryGetValue(item.Prefs.FlamingPoint),
                GrossWeight = TryGetDecimal(item.Prefs.GrossWeight) * item.ReleasedQty,
                IdentificationName = TryGetValue(item.Prefs.IdentificationName),
                IdentificationNameAlt = TryGetValue(item.Prefs.IdentificationNameAlt),
                MarinePollutant = water,
                NetWeight = TryGetDecimal(item.Prefs.NetWeight) * item.ReleasedQty,
                NetVolume = TryGetDecimal(item.Prefs.NetVolume) * item.ReleasedQty,
            };

            try
            {
                // The per-unit count is already rounded by TryGetInt, then scaled and floored,
                // e.g. 3 packages with quantity 1.5 gives 4.5, floored to 4; if the result
                // overflows int, the exception is swallowed and NumberOfPackages keeps the value
                // the model was created with.
                newItem.NumberOfPackages = Convert.ToInt32(Math.Floor(TryGetInt(item.Prefs.NumberOfPackages) * item.ReleasedQty));
            }
            catch
            {

            }

            newItem.PackingGroup = TryGetValue(item.Prefs.PackingGroup);
            newItem.TunnelRestrictions = TryGetValue(item.Prefs.TunnelRestrictions);
            newItem.TypeOfPackageName = TryGetValue(item.Prefs.TypeOfPackageName);
            newItem.TypeOfPackageNameAlt = TryGetValue(item.Prefs.TypeOfPackageNameAlt);
            newItem.UNNumber = TryGetValue(item.Prefs.UNNumber);
            newItem.ArticleNo = item.ArticleNo;
            newItem.Description = item.Description;

            return newItem;
        }

        /// <summary>
        /// Updaterar med innehåll från artikelkonfigurationen
        /// </summary>
        /// <param name="model"></param>
        /// <param name="data"></param>
        public static void UpdateFrom(DangerousGoodsItemModel model, DangerousArticleSettings data)
        {
            // Unlike CreateFrom, nothing here is multiplied by a quantity: the values are per
            // article, and the package count is reset to one.
            var water = data.MarinePollutant.FieldName == "Ja";

            model.UNNumber = TryGetValue(data.UNNumber);
            model.Description = TryGetValue(data.IdentificationName);
            model.ClassificationCode = TryGetValue(data.ClassificationCode);
            model.Description = data.Title;
            model.FlamingPoint = TryGetValue(data.FlamingPoint);
            model.GrossWeight = TryGetDecimal(data.GrossWeight);
            model.IdentificationName = TryGetValue(data.IdentificationName);
            model.IdentificationNameAlt = TryGetValue(data.IdentificationNameAlt);
            model.MarinePollutant = water;
            model.NetWeight = TryGetDecimal(data.NetWeight);
            model.NetVolume = TryGetDecimal(data.NetVolume);
            model.NumberOfPackages = 1;
            model.TypeOfPackageName = TryGetValue(data.TypeOfPackageName);
            model.TypeOfPackageNameAlt = TryGetValue(data.TypeOfPackageNameAlt);
            model.PackingGroup = TryGetValue(data.PackingGroup);
            model.TunnelRestrictions = TryGetValue(data.TunnelRestrictions);
        }

        /// <summary>
        /// Splits a row into the number of rows the split dialog asks for. With a desired count per
        /// row each new row gets that many packages and the source row keeps the rest; without it
        /// the packages are shared out evenly, the first rows taking one more when they do not
        /// divide. Weights and volume follow the packages. Returns the new rows, to be placed after
        /// the source row, or null when the row has too few packages to split so.
        /// </summary>
        internal static List<DangerousGoodsItemModel> Split(DangerousGoodsItemModel row, SplitDangerousRowArgs args)
        {
            // A null or negative row count gives an empty pieces array, so the even-share formula
            // never divides by zero.
            int rows = args.NumberOfRows ?? 0;
            int total = row.NumberOfPackages;
            var pieces = new int[Math.Max(rows, 0)];
            for (int i = 0; i < pieces.Length; i++)
            {
                // Even share, e.g. 10 packages over 3 rows: 10 / 3 = 3, remainder 1, giving [4, 3,
                // 3].
                pieces[i] = args.DesiredPiecesPerRow ?? (total / rows + (i < total % rows ? 1 : 0));
            }
            if (rows > 0 && args.DesiredPiecesPerRow != null)
            {
                // The source row takes what is left, e.g. 10 packages, 3 rows, 4 per row gives [2,
                // 4, 4]; 5 per row would leave 0 and fail the check below.
                pieces[0] = total - args.DesiredPiecesPerRow.Value * (rows - 1);
            }
            // All checks come before any change, so when null is returned the row is untouched.
            if (rows < 2 || Array.Exists(pieces, p => p < 1))
            {
                return null;
            }

            var result = new List<DangerousGoodsItemModel>();
            // Shares are taken from the original totals captured here, not from what remains on
            // the source row after earlier subtractions.
            decimal grossWeight = row.GrossWeight, netWeight = row.NetWeight, netVolume = row.NetVolume;
            for (int i = 1; i < rows; i++)
            {
                var newRow = (DangerousGoodsItemModel)row.Clone();
                newRow.NumberOfPackages = pieces[i];
                // Each new row gets its share rounded to three decimals, and that amount is
                // subtracted from the source row, so the sum across rows still equals the
                // original; e.g. 10 kg over [1, 1, 1] gives 3.333 to each new row and leaves 3.334
                // on the source.
                newRow.GrossWeight = Math.Round(grossWeight * pieces[i] / total, 3);
                newRow.NetWeight = Math.Round(netWeight * pieces[i] / total, 3);
                newRow.NetVolume = Math.Round(netVolume * pieces[i] / total, 3);
                row.GrossWeight -= newRow.GrossWeight;
                row.NetWeight -= newRow.NetWeight;
                row.NetVolume -= newRow.NetVolume;
                result.Add(newRow);
            }
            // The source row is changed in place and keeps the first share.
            row.NumberOfPackages = pieces[0];

            return result;
        }
    }

    public class DangerousRowsItem
    {
        /// <summary>
        /// model.Prefs and its UNNumber map must be non-null, or the constructor throws.
        /// </summary>
        public DangerousRowsItem(DangerousGoodsTuple model)
        {
            this.Prefs = model.Prefs;
            this.Line = model.Line;
            this.ArticleNo = model.Prefs.ArticleNo;
            // UNNo is the map's raw FieldName, not a value resolved through TryGetValue.
            this.UNNo = model.Prefs.UNNumber.FieldName;
            // Qty is a double; the cast throws only for NaN, infinity or a value beyond the decimal
            // range.
            this.ReleasedQty = (decimal)model.Qty;
        }

        public DangerousArticleSettings Prefs { get; set; }
        public Object Line { get; set; }


        public string ArticleNo { get; set; }

        public string Description { get; set; }

        public string Text { get; set; }

        public string UNNo { get; set; }

        public decimal ReleasedQty { get; set; }

        public decimal NetWeight { get; set; }

        public decimal NetVolume { get; set; }

        public decimal NetWeightCalc { get; set; }
        public decimal NetVolCalc { get; set; }
    }
}
