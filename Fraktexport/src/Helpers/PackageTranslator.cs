/*
 * Translates package codes in both directions between items' VismaCode and LTCode values, using
 * two static dictionaries that Init fills, keyed by upper-cased code. GetVismaValueFor looks up an
 * LTCode and GetLogTradeValueFor a VismaCode; each returns the caller's default when the code is
 * unknown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using log4net;
using Fraktexport.DataTypes;

namespace Fraktexport.Helpers
{
    public static class PackageTranslator
    {
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static Dictionary<string, PackageTranslationItem> vismaCodes;
        private static Dictionary<string, PackageTranslationItem> logTradeCodes;

        /// <summary>
        /// A null argument leaves the existing maps untouched; otherwise both maps are cleared and
        /// refilled, and on a duplicate key the first item wins. Codes are upper-cased on the item
        /// itself. An exception, for example from an item with a null code, is logged and
        /// swallowed, leaving only the items added before it.
        /// </summary>
        public static void Init(IEnumerable<PackageTranslationItem> items)
        {
            try
            {


                if (items == null) return;
                // Reading through the properties creates the dictionaries if needed, and the
                // direct use of vismaCodes below depends on that.
                ToVismaLookup.Clear();
                ToLogTrade.Clear();
                foreach (var item in items)
                {
                    item.VismaCode = item.VismaCode.ToUpper();
                    string key = item.VismaCode.ToUpper();
                    if (!vismaCodes.ContainsKey(key)) vismaCodes.Add(key, item);
                    item.LTCode = item.LTCode.ToUpper();
                    
                    key = item.LTCode;
                    if (!ToLogTrade.ContainsKey(key)) ToLogTrade.Add(key, item);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to initialize PackageTranslations",ex);
            }
            
        }

        public static Dictionary<string, PackageTranslationItem> ToVismaLookup
        {
            get
            {
                if (vismaCodes == null)
                {
                    vismaCodes = new Dictionary<string, PackageTranslationItem>();
                }
                return vismaCodes;
            }
        }

        public static Dictionary<string, PackageTranslationItem> ToLogTrade
        {
            get
            {
                if (logTradeCodes == null)
                {
                    logTradeCodes = new Dictionary<string, PackageTranslationItem>();
                }
                return logTradeCodes;
            }
        }

        /// <summary>
        /// A null code becomes an empty key; e.g. pll is upper-cased to PLL, and if an item has
        /// LTCode PLL, that item's VismaCode is returned.
        /// </summary>
        internal static string GetVismaValueFor(string code, string defaultValue)
        {
            string key = (code ?? string.Empty).ToUpper();
            if (ToLogTrade.ContainsKey(key))
            {
                return ToLogTrade[key].VismaCode;
            }
            return defaultValue;
        }

        internal static string GetLogTradeValueFor(string code, string defaultValue)
        {
            string key = (code ?? string.Empty).ToUpper();
            if (ToVismaLookup.ContainsKey(key))
            {
                return ToVismaLookup[key].LTCode;
            }
            return defaultValue;
        }
    }
}
