namespace BELNOLIO.Adk
{
    using System;
    using System.Globalization;
    using System.Linq;
    using AdkNet4Wrapper;
    using BELNOLIO.Helpers.AdkDataDefines;

    /// <summary>
    /// Reads, moves and writes one ADK data buffer on a table. The buffer belongs to the caller,
    /// who frees it with Api.AdkDeleteStruct; the models in BELNOLIO.Adk.Models own theirs.
    /// Navigation returns false when there is no (further) record and throws on any other ADK error.
    /// </summary>
    public class AdkHelper
    {
        internal const int NotFound = 79;
        internal const int NoMoreRecords = 115;
        private const string DateFormat = "yyyy-MM-dd";

        private Api.ADK_SORT_ORDER sortOrder = Api.ADK_SORT_ORDER.ADK_SORT_ORDER_KEY_1;

        public AdkHelper(int table, int buffer)
        {
            this.Table = table;
            this.Buffer = buffer;
        }

        public int Table { get; private set; }

        public int Buffer { get; protected set; }

        public Api.ADK_SORT_ORDER AdkSortOrder
        {
            get { return sortOrder; }
            set
            {
                Check(Api.AdkSetSortOrder(Buffer, value));
                sortOrder = value;
            }
        }

        #region navigation

        public bool AdkNavFirst()
        {
            return Found(Api.AdkFirst(Buffer));
        }

        /// <summary>
        /// Moves to the next record in the sort order; with readNext false the current key is
        /// read again instead.
        /// </summary>
        public virtual bool AdkNavNext(bool readNext = true)
        {
            return Found(readNext ? Api.AdkNext(Buffer) : Api.AdkFind(Buffer));
        }

        public bool AdkNavPrior()
        {
            return Found(Api.AdkPrevious(Buffer));
        }

        public bool AdkNavLast()
        {
            return Found(Api.AdkLast(Buffer));
        }

        /// <summary>
        /// Looks the value up in the key field (field 0) of the table and stands on that record.
        /// True only on an exact hit; the find itself may stop on the next record. The sort order
        /// set by the caller is kept, so navigation goes on from the record found in that order.
        /// </summary>
        public bool MatchOnKeyField(string value)
        {
            if (value == null)
                return false;

            const int keyField = 0;
            bool numeric = AdkTable.HasNumericKey(Table);
            string key = numeric ? FormatVismaNumeric(value) : value.Trim();
            double number = 0;
            if (numeric && !double.TryParse(key, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                return false;

            Check(Api.AdkSetSortOrder(Buffer, Api.ADK_SORT_ORDER.ADK_SORT_ORDER_KEY_1));
            try
            {
                Check(numeric ? Api.AdkSetDouble(Buffer, keyField, number) : Api.AdkSetStr(Buffer, keyField, key));
                if (!Found(Api.AdkFind(Buffer)))
                    return false;

                return numeric
                    ? AsDouble(keyField) == number
                    : string.Equals(AsString(keyField).Trim(), key, StringComparison.OrdinalIgnoreCase);
            }
            finally
            {
                Check(Api.AdkSetSortOrder(Buffer, sortOrder));
            }
        }

        #endregion

        #region reading

        public string AsString(int field)
        {
            string value;
            Check(Api.AdkGetStr(Buffer, field, out value));
            return value ?? string.Empty;
        }

        public double AsDouble(int field)
        {
            double value;
            Check(Api.AdkGetNumeric(Buffer, field, out value));
            return value;
        }

        public int AsInt(int field)
        {
            return Convert.ToInt32(AsDouble(field));
        }

        /// <summary>
        /// A flag is a number (not 0 is true); a flag written as text ("True", "1") is read too.
        /// </summary>
        public bool AsBoolean(int field)
        {
            double value;
            if (Api.AdkGetNumeric(Buffer, field, out value).lRc == 0)
                return value != 0;

            string text = AsString(field).Trim();
            bool flag;
            return bool.TryParse(text, out flag) ? flag : text == "1";
        }

        /// <summary>
        /// An empty or unreadable date gives DateTime.MinValue.
        /// </summary>
        public DateTime AsDate(int field)
        {
            DateTime value;
            return DateTime.TryParseExact(AsString(field).Trim(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                ? value
                : DateTime.MinValue;
        }

        #endregion

        #region writing

        public void SetAsString(int field, string value)
        {
            Check(Api.AdkSetStr(Buffer, field, value ?? string.Empty));
        }

        public void SetAsDouble(int field, double value)
        {
            Check(Api.AdkSetDouble(Buffer, field, value));
        }

        public void SetAsBoolean(int field, bool value)
        {
            SetAsDouble(field, value ? 1 : 0);
        }

        public void SetAsDate(int field, DateTime value)
        {
            SetAsString(field, value == DateTime.MinValue ? string.Empty : value.ToString(DateFormat, CultureInfo.InvariantCulture));
        }

        public void UpdateRecord()
        {
            Check(Api.AdkUpdate(Buffer));
        }

        public void AddRecord()
        {
            Check(Api.AdkAdd(Buffer));
        }

        public void Delete()
        {
            Check(Api.AdkDeleteRecord(Buffer));
        }

        #endregion

        /// <summary>
        /// Brings a number typed or passed as text to the form the ADK key takes: blanks (also
        /// thousands spaces) go, the last '.' or ',' is the decimal separator and any other
        /// separator goes, a decimal part of zeros is dropped ("1 002,00" gives "1002") and a kept
        /// one gets the decimal separator of the current culture, so the result parses with
        /// double.Parse.
        /// </summary>
        public static string FormatVismaNumeric(string value)
        {
            if (value == null)
                return string.Empty;

            string s = new string(value.Where(c => !char.IsWhiteSpace(c)).ToArray());
            int separator = s.LastIndexOfAny(new[] { ',', '.' });
            if (separator < 0)
                return s;

            string whole = s.Substring(0, separator).Replace(",", string.Empty).Replace(".", string.Empty);
            string decimals = s.Substring(separator + 1);
            if (decimals.TrimEnd('0').Length == 0)
                return whole.Length == 0 ? "0" : whole;

            return whole + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + decimals.TrimEnd('0');
        }

        protected static bool Found(Api.ADKERROR error)
        {
            if (error.lRc == NotFound || error.lRc == NoMoreRecords)
                return false;
            Check(error);
            return true;
        }

        protected static void Check(Api.ADKERROR error)
        {
            if (error.lRc != 0)
                throw new Exception(Api.AdkGetErrorText(error, Api.ADK_ERROR_TEXT_TYPE.ADKERROR_ERROR_TEXT));
        }
    }
}
