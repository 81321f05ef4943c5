/*
 * Reads rows from the first worksheet of an Excel file into dangerous-goods models by matching
 * header text. The first used row supplies the headers, each mapped to its column. For each
 * ColumnPosition member, its Description is looked up among these headers, and the member's name
 * selects the model property to fill by reflection. Read_DangerousArticles_FromExcel wraps most
 * values in fixed-value field maps, while the async reader converts cell values to each property's
 * type on a worker thread. All loads go through LoadXLSheet, which keeps one shared package open,
 * and read failures end in a logged error and a null result.
 */
using Fraktexport.DataTypes;
using Fraktexport.Helpers;
using Fraktexport.gui;
using Fraktexport.Models;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Fraktexport.Controllers
{
    public class ExcelController
    {
        /// <summary>
        /// Description texts must equal the sheet headers after colons are removed, and member
        /// names must equal property names on the target model. A member with no matching header or
        /// property is skipped without any error. The numeric values are not used as column
        /// indexes; they only set the order in which members are tried.
        /// </summary>
        public enum ColumnPosition
        {
            [Description("Titel")]
            Description = 1,
            [Description("Artikelnr")]
            ArticleNo = 2,
            [Description("UN-nr")]
            UNNumber = 3,
            [Description("Officiell ämnesbetäckning")]
            IdentificationName = 4,
            [Description("Alt. Officiell ämnesbetäckning")]
            IdentificationNameAlt = 5,
            [Description("Klassificeringskod (ADR/IMDG)")]
            ClassificationCode = 6,
            [Description("IMDG Flampunkt")]
            FlamingPoint = 7,
            [Description("IMDG Marinrisk (MP)")]
            MarinePollutant = 8,
            [Description("Tunnelrestriktionskod")]
            TunnelRestrictions = 9,
            [Description("Förpackningsgrupp")]
            PackingGroup = 10,
            [Description("Antal kolli")]
            NumberOfPackages = 11,
            [Description("Kollislag")]
            TypeOfPackageName = 12,
            [Description("Kollislag, alt. språk")]
            TypeOfPackageNameAlt = 13,
            [Description("Bruttovikt")]
            GrossWeight = 14,
            [Description("Nettovikt")]
            NetWeight = 15,
            [Description("Nettovolym")]
            NetVolume = 16,
            [Description("Radera")]
            DeleteItem = 17,
            [Description("EmS")]
            EmS = 18
        }

        /// <summary>
        /// Holds the package of the last loaded file; each load disposes and replaces the previous
        /// one, and concurrent loads overwrite each other.
        /// </summary>
        static ExcelPackage xlpkg;


        public static List<DangerousArticleSettings> Read_DangerousArticles_FromExcel(string filename)
        {
            List<DangerousArticleSettings> result = new List<DangerousArticleSettings>();


            try
            {
                ExcelWorksheet xlSheet = LoadXLSheet(filename);
                int rowStart = xlSheet.Dimension.Start.Row;              //workheet row start index baserat på första referens som hittas.
                int rowEnd = xlSheet.Dimension.End.Row;             // row end
                int colStart = xlSheet.Dimension.Start.Column;
                int colEnd = xlSheet.Dimension.End.Column;

                // Maps column index to header text. If two columns share a header, the lookups
                // below take the first matching entry.
                Dictionary<int, string> columnKeys = new Dictionary<int, string>();
                for (int col = colStart; col < colEnd + 1; col++)
                {  //loop every column  

                    // Headers are read from the first used row and data starts one row after it.
                    // Colons are stripped, so "UN-nr:" matches "UN-nr".
                    if (!string.IsNullOrEmpty(xlSheet.Cells[rowStart, col].Text))
                    {

                        columnKeys.Add(col, xlSheet.Cells[rowStart, col].Text.Replace(":", ""));

                    }
                }

                // Every row after the header row becomes a model, including blank rows, which
                // yield objects with unset properties.
                for (int row = rowStart + 1; row <= rowEnd; row++)// row = 1 to rowsCount 
                {
                    DangerousArticleSettings doc = new DangerousArticleSettings();

                    foreach (Enum item in Enum.GetValues(typeof(ColumnPosition)))
                    {
                        // Any exception for one column, such as a missing property or a failed
                        // SetValue, is swallowed so the rest of the row still loads.
                        try //måste kunna hantera olika format för kunder.
                        {
                            if (columnKeys.ContainsValue(EnumHelper.GetDescription(item)))
                            {

                                var sourceColumnPosition = columnKeys.FirstOrDefault(x => x.Value == EnumHelper.GetDescription(item)).Key;

                                // Article number and title are stored as plain strings; every
                                // other column is wrapped in a field map as a fixed value.
                                if ((ColumnPosition)item != ColumnPosition.ArticleNo && (ColumnPosition)item != ColumnPosition.Description)//artikelnr ska inte slås samman
                                {

                                    DangerousGoodsFieldMap map = new DangerousGoodsFieldMap();
                                    // A null cell becomes an empty string rather than leaving the
                                    // map out, so every matched column gets a map.
                                    map.FieldName = xlSheet.Cells[row, sourceColumnPosition].Value != null ? xlSheet.Cells[row, sourceColumnPosition].Value.ToString() : string.Empty;
                                    map.Table = (int)CustomTables.FixedValue;
                                    doc.GetType().GetProperty(item.ToString()).SetValue(doc, map);
                                }
                                else
                                {
                                    doc.GetType().GetProperty(item.ToString()).SetValue(doc, xlSheet.Cells[row, sourceColumnPosition].Value != null ? xlSheet.Cells[row, sourceColumnPosition].Value.ToString() : string.Empty);
                                }
                            }
                        }

                        catch
                        { }

                    }
                    result.Add(doc);
                }
                return result;

            }
            catch (Exception ex)
            {
                // Errors surface here, including a null sheet from LoadXLSheet, and give null
                // instead of a partial list.
                LogController.Instance.FileError(ex.Message);
            }
            return null;

        }

        /// <summary>
        /// Parses on a thread-pool thread through Task.Run; the list passed in is filled and
        /// returned, and ToList hands the caller a copy. Any exception from reading, including a
        /// sheet that failed to load, is logged and turns into a null result.
        /// </summary>
        internal static async Task<List<DangerousGoodsItemModel>> Read_DangerousGoodsItemModel_FromExcel(string excelFilename)
        {
            List<DangerousGoodsItemModel> result = new List<DangerousGoodsItemModel>();

            try
            {

                result = await Task.Run(() => GetDangerousItemsFromExcelFile(excelFilename, result));
                return result.ToList();
            }
            catch (Exception ex)
            {
                LogController.Instance.FileError(ex.Message);
            }
            return null;

        }

        /// <summary>
        /// Has no catch of its own, so errors outside the per-column try reach the async wrapper.
        /// </summary>
        private static List<DangerousGoodsItemModel> GetDangerousItemsFromExcelFile(string excelFilename, List<DangerousGoodsItemModel> result)
        {
            ExcelWorksheet xlSheet = LoadXLSheet(excelFilename);
            int rowStart = xlSheet.Dimension.Start.Row;              //workheet row start index baserat på första referens som hittas.
            int rowEnd = xlSheet.Dimension.End.Row;             // row end
            int colStart = xlSheet.Dimension.Start.Column;
            int colEnd = xlSheet.Dimension.End.Column;

            Dictionary<int, string> columnKeys = new Dictionary<int, string>();
            for (int col = colStart; col < colEnd + 1; col++)
            {  //loop every column  
                if (!string.IsNullOrEmpty(xlSheet.Cells[rowStart, col].Text))
                    columnKeys.Add(col, xlSheet.Cells[rowStart, col].Text.Replace(":", ""));
            }

            for (int row = rowStart + 1; row <= rowEnd; row++)// row = 1 to rowsCount 
            {
                DangerousGoodsItemModel doc = new DangerousGoodsItemModel();



                foreach (Enum item in Enum.GetValues(typeof(ColumnPosition)))
                {
                    try //måste kunna hantera olika format för kunder.
                    {
                        if ((ColumnPosition)item == ColumnPosition.MarinePollutant && columnKeys.ContainsValue(EnumHelper.GetDescription(item)))
                        {
                            var sourceColumnPosition = columnKeys.FirstOrDefault(x => x.Value == EnumHelper.GetDescription(item)).Key;
                            // Marine pollutant is true only when the lowercased cell text equals
                            // "ja": "JA" gives true, while "ja " or an empty cell give false.
                            bool value = xlSheet.Cells[row, sourceColumnPosition].Value != null && xlSheet.Cells[row, sourceColumnPosition].Value.ToString().ToLower().Equals("ja");
                            doc.MarinePollutant = value;
                        }
                        else if (columnKeys.ContainsValue(EnumHelper.GetDescription(item)))
                        {
                            var sourceColumnPosition = columnKeys.FirstOrDefault(x => x.Value == EnumHelper.GetDescription(item)).Key;
                            PropertyInfo prop = doc.GetType().GetProperty(item.ToString());
                            // Null cells leave the property at its default. A value that
                            // Convert.ChangeType cannot convert, such as "abc" for a numeric
                            // property, is dropped by the catch below.
                            if (xlSheet.Cells[row, sourceColumnPosition].Value != null)
                            {
                                prop.SetValue(doc, Convert.ChangeType(xlSheet.Cells[row, sourceColumnPosition].Value, prop.PropertyType));
                            }
                        }
                    }
                    catch
                    { }
                }
                result.Add(doc);
            }
            return result;
        }



        internal static ExcelWorksheet LoadXLSheet(string filename)
        {
            try
            {
                FileInfo xlFile = new FileInfo(filename);
                int worksheetIndex = 1; //1 första sheet.
                // Disposing the previous package makes any worksheet returned by an earlier call
                // unusable, so a sheet stays valid only until the next load.
                xlpkg?.Dispose();
                xlpkg = new ExcelPackage(xlFile, false);
                return (xlpkg.Workbook.Worksheets[worksheetIndex]); //värdena skall i första tabellen enligt Figurator.
            }
            catch (Exception ex)
            {
                // Returns null instead of throwing; callers then fail on Dimension and report the
                // error through their own catch.
                LogController.Instance.ItemError("Misslyckades att läsa Excel filen: " + ex.Message, ex);
                return null;
            }
        }
    }
}
