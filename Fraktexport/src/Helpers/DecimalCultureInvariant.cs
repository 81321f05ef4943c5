/*
 * Parses a decimal from text that may use a dot, a comma or a semicolon as its separator, and
 * returns zero instead of throwing.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Fraktexport.Helpers
{
    public class DecimalCultureInvariant
    {
        public static decimal ConvertToDecimalCultureInfo(string decvalue)
        {
            try
            {
                if (!string.IsNullOrEmpty(decvalue))
                {
                    // Dots, semicolons and commas all end up as dots and whitespace is removed. So
                    // "1 234,50" parses as 1234.50, but "1.234,50" becomes "1.234.50", which fails
                    // to parse and gives zero.
                    return decimal.Parse(Regex.Replace(decvalue.Replace(".", ",").Replace(";", ",").Replace(",", "."), @"\s", ""),
                        NumberStyles.Currency, CultureInfo.InvariantCulture);
                }
                else
                    return decimal.Zero;
            }
            catch
            {
                return decimal.Zero;
            }
        }
    }
}
