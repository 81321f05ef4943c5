// Stand-in for Visma Administration's ADK as the program reaches it: the wrapper assembly
// AdkNet4Wrapper with the static class Api. Visma Administration cannot run here, so this assembly
// holds only the functions, structs and enums that Fraktexport and its BELNOLIO.Adk layer call,
// and does their work over a plain file store in the company folder:
//
//   <company folder>/T<table>.json   one file per table: a JSON array of records. A record maps
//                                    field numbers ("0", "14", ...) to a number or a string (flags
//                                    are 0/1, dates "yyyy-MM-dd"); a field holding an array keeps
//                                    the rows of the record (order rows). A table without a file
//                                    is empty; the first write creates the file.
//
// A company is a folder that holds the company record table (T27.json). One company is open at a
// time. Data buffers (AdkCreateData) hold a table, a sort order, a copy of the fields and the
// record they stand on; First/Next/Previous/Last/Find move over the records sorted by the key
// fields of the sort order, Add/Update/DeleteRecord write the table file back at once.
// The program version is this assembly's version.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

[assembly: AssemblyTitle("AdkNet4Wrapper (stand-in)")]
[assembly: AssemblyVersion("2024.1.0.0")]
[assembly: AssemblyFileVersion("2024.1.0.0")]

namespace AdkNet4Wrapper
{
    public static class Api
    {
        public struct ADKERROR
        {
            public int lRc;
            public int lDbTable;
            public int lField;
        }

        public enum ADK_ERROR_TEXT_TYPE
        {
            ADKERROR_ERROR_TEXT = 0,
        }

        /// <summary>
        /// Named sort orders start at 1000 so they never meet the plain numbers callers cast
        /// (28, 29, 100). Both names of the article-number sort are the same order.
        /// </summary>
        public enum ADK_SORT_ORDER
        {
            ADK_SORT_ORDER_KEY_1 = 1000,
            ADK_SORT_ORDER_OLD_UPDATE = 1001,
            ADK_SORT_BY_VSDVERKNR = 1002,
            Order_FirstSort = 1003,
            Order_delivered_FirstSort = 1004,
            ADK_SORT_BY_ARTNR = 1005,
            ADK_SORT_BY_ARTICLE_NUMBER = ADK_SORT_BY_ARTNR,
            ADK_SORT_BY_KUNDNR_ENR = 1006,
        }

        public const int ADKE_OK = 0;
        public const int ADKE_NOT_OPEN = 1;
        public const int ADKE_BAD_HANDLE = 2;
        public const int ADKE_FIELD_TYPE = 4;
        public const int ADKE_COMPANY_NOT_FOUND = 5;
        public const int ADKE_NO_CURRENT_RECORD = 6;
        public const int ADKE_WRITE_FAILED = 7;
        public const int ADKE_NOT_ROWS = 9;
        public const int ADKE_NOT_FOUND = 79;
        public const int ADKE_NO_MORE_RECORDS = 115;

        private const int CompanyTable = 27;
        private const int PackageTable = 94;
        private const int OrderTable = 2;
        private const int DeliveryAddressTable = 57;

        private static readonly Dictionary<int, string> errorTexts = new Dictionary<int, string>
        {
            { ADKE_OK, "OK" },
            { ADKE_NOT_OPEN, "Inget företag är öppnat" },
            { ADKE_BAD_HANDLE, "Ogiltig datapost" },
            { ADKE_FIELD_TYPE, "Fältet har fel typ" },
            { ADKE_COMPANY_NOT_FOUND, "Företaget hittades inte" },
            { ADKE_NO_CURRENT_RECORD, "Ingen aktuell post" },
            { ADKE_WRITE_FAILED, "Det gick inte att spara tabellen" },
            { ADKE_NOT_ROWS, "Fältet innehåller inga rader" },
            { ADKE_NOT_FOUND, "Posten hittades inte" },
            { ADKE_NO_MORE_RECORDS, "Inga fler poster" },
        };

        /// <summary>
        /// Key fields of the sort orders that are not the first field of the table.
        /// </summary>
        private static readonly Dictionary<string, int[]> sortKeys = new Dictionary<string, int[]>
        {
            // Order head: not delivered (flag 10) first, then order number.
            { OrderTable + ":" + ADK_SORT_ORDER.Order_delivered_FirstSort, new[] { 10, 0 } },
            // Delivery addresses by time of last update (field 15).
            { DeliveryAddressTable + ":" + ADK_SORT_ORDER.ADK_SORT_ORDER_OLD_UPDATE, new[] { 15, 0 } },
            // Packages: connection document, package number, in every sort order.
            { PackageTable + ":*", new[] { 0, 1 } },
        };

        private class Table
        {
            public string File;
            public List<Dictionary<string, object>> Records;
        }

        private class Buffer
        {
            public int Table;
            public ADK_SORT_ORDER Sort = ADK_SORT_ORDER.ADK_SORT_ORDER_KEY_1;
            public Dictionary<string, object> Fields = new Dictionary<string, object>();
            public Dictionary<string, object> Current;
            public List<Dictionary<string, object>> Rows;
        }

        private static readonly object sync = new object();
        private static string companyPath;
        private static readonly Dictionary<int, Table> tables = new Dictionary<int, Table>();
        private static readonly Dictionary<int, Buffer> buffers = new Dictionary<int, Buffer>();
        private static int nextHandle = 1;

        #region session

        public static ADKERROR AdkGetProgramVersion(out int major, out int minor)
        {
            var v = typeof(Api).Assembly.GetName().Version;
            major = v.Major;
            minor = v.Minor;
            return Ok();
        }

        /// <summary>
        /// This stub never reads sysPath, user or password; it only checks that the company folder
        /// holds the company table. The ADK itself opens the program's system folder at sysPath.
        /// </summary>
        public static ADKERROR AdkOpen(string sysPath, string ftgPath, string user, string password)
        {
            lock (sync)
            {
                if (string.IsNullOrEmpty(ftgPath) || !File.Exists(Path.Combine(ftgPath, TableFileName(CompanyTable))))
                    return Error(ADKE_COMPANY_NOT_FOUND);

                CloseSession();
                companyPath = ftgPath;
                return Ok();
            }
        }

        public static ADKERROR AdkClose()
        {
            lock (sync)
            {
                CloseSession();
                return Ok();
            }
        }

        private static void CloseSession()
        {
            companyPath = null;
            tables.Clear();
            buffers.Clear();
        }

        public static string AdkGetErrorText(ADKERROR error, ADK_ERROR_TEXT_TYPE type)
        {
            string text;
            if (!errorTexts.TryGetValue(error.lRc, out text))
                text = "Okänt fel " + error.lRc;
            if (error.lDbTable != 0 || error.lField != 0)
                text += string.Format(" (tabell {0}, fält {1})", error.lDbTable, error.lField);
            return text;
        }

        #endregion

        #region buffers

        /// <summary>Returns the handle of a new, empty data buffer on the table, or 0 when no company is open.</summary>
        public static int AdkCreateData(int table)
        {
            lock (sync)
            {
                if (companyPath == null)
                    return 0;
                int handle = nextHandle++;
                buffers[handle] = new Buffer { Table = table };
                return handle;
            }
        }

        public static ADKERROR AdkDeleteStruct(int data)
        {
            lock (sync)
            {
                return buffers.Remove(data) ? Ok() : Error(ADKE_BAD_HANDLE);
            }
        }

        public static ADKERROR AdkSetSortOrder(int data, ADK_SORT_ORDER sortOrder)
        {
            lock (sync)
            {
                Buffer b;
                var e = GetBuffer(data, out b);
                if (e.lRc == ADKE_OK)
                    b.Sort = sortOrder;
                return e;
            }
        }

        #endregion

        #region navigation

        public static ADKERROR AdkFirst(int data)
        {
            return Move(data, (sorted, b) => sorted.Count > 0 ? 0 : -1);
        }

        public static ADKERROR AdkLast(int data)
        {
            return Move(data, (sorted, b) => sorted.Count - 1);
        }

        public static ADKERROR AdkNext(int data)
        {
            return Move(data, (sorted, b) => b.Current == null ? -1 : IndexOf(sorted, b.Current) + 1);
        }

        public static ADKERROR AdkPrevious(int data)
        {
            return Move(data, (sorted, b) => b.Current == null ? -1 : IndexOf(sorted, b.Current) - 1);
        }

        /// <summary>
        /// Stands on the first record whose key (the key fields of the sort order) is equal to or
        /// after the key values in the buffer.
        /// </summary>
        public static ADKERROR AdkFind(int data)
        {
            lock (sync)
            {
                Buffer b;
                Table t;
                var e = GetTable(data, out b, out t);
                if (e.lRc != ADKE_OK)
                    return e;
                var keys = KeysOf(b);
                var sorted = Sorted(t, keys);
                var hit = sorted.FirstOrDefault(r => CompareKeys(r, b.Fields, keys) >= 0);
                if (hit == null)
                    return Error(ADKE_NOT_FOUND, b.Table);
                StandOn(b, hit);
                return Ok();
            }
        }

        private static ADKERROR Move(int data, Func<List<Dictionary<string, object>>, Buffer, int> target)
        {
            lock (sync)
            {
                Buffer b;
                Table t;
                var e = GetTable(data, out b, out t);
                if (e.lRc != ADKE_OK)
                    return e;
                var sorted = Sorted(t, KeysOf(b));
                int i = target(sorted, b);
                if (i < 0 || i >= sorted.Count)
                    return Error(ADKE_NO_MORE_RECORDS, b.Table);
                StandOn(b, sorted[i]);
                return Ok();
            }
        }

        private static int IndexOf(List<Dictionary<string, object>> sorted, Dictionary<string, object> record)
        {
            for (int i = 0; i < sorted.Count; i++)
                if (ReferenceEquals(sorted[i], record))
                    return i;
            return -2;
        }

        private static void StandOn(Buffer b, Dictionary<string, object> record)
        {
            b.Current = record;
            b.Fields = Copy(record);
        }

        #endregion

        #region fields

        public static ADKERROR AdkGetStr(int data, int field, out string value)
        {
            value = string.Empty;
            lock (sync)
            {
                Buffer b;
                var e = GetBuffer(data, out b);
                if (e.lRc != ADKE_OK)
                    return e;
                object v;
                if (!b.Fields.TryGetValue(Key(field), out v) || v == null)
                    return Ok();
                if (v is double)
                {
                    value = ((double)v).ToString(CultureInfo.InvariantCulture);
                    return Ok();
                }
                if (v is string)
                {
                    value = (string)v;
                    return Ok();
                }
                return Error(ADKE_FIELD_TYPE, b.Table, field);
            }
        }

        public static ADKERROR AdkGetNumeric(int data, int field, out double value)
        {
            value = 0;
            lock (sync)
            {
                Buffer b;
                var e = GetBuffer(data, out b);
                if (e.lRc != ADKE_OK)
                    return e;
                object v;
                if (!b.Fields.TryGetValue(Key(field), out v) || v == null)
                    return Ok();
                if (v is double)
                {
                    value = (double)v;
                    return Ok();
                }
                var s = v as string;
                if (s != null && (s.Trim().Length == 0 || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value)))
                    return Ok();
                return Error(ADKE_FIELD_TYPE, b.Table, field);
            }
        }

        public static ADKERROR AdkSetStr(int data, int field, string value)
        {
            return Set(data, field, value ?? string.Empty);
        }

        public static ADKERROR AdkSetDouble(int data, int field, double value)
        {
            return Set(data, field, value);
        }

        private static ADKERROR Set(int data, int field, object value)
        {
            lock (sync)
            {
                Buffer b;
                var e = GetBuffer(data, out b);
                if (e.lRc != ADKE_OK)
                    return e;
                if (b.Fields.ContainsKey(Key(field)) && b.Fields[Key(field)] is List<Dictionary<string, object>>)
                    return Error(ADKE_FIELD_TYPE, b.Table, field);
                b.Fields[Key(field)] = value;
                return Ok();
            }
        }

        /// <summary>
        /// Gives a handle to the rows kept in the field of the record in the buffer; each row is
        /// then reached with AdkGetDataRow.
        /// </summary>
        public static ADKERROR AdkGetRowData(int data, int field, out int rows)
        {
            rows = 0;
            lock (sync)
            {
                Buffer b;
                var e = GetBuffer(data, out b);
                if (e.lRc != ADKE_OK)
                    return e;
                object v;
                b.Fields.TryGetValue(Key(field), out v);
                var list = v as List<Dictionary<string, object>>;
                if (list == null)
                    return Error(ADKE_NOT_ROWS, b.Table, field);
                rows = nextHandle++;
                buffers[rows] = new Buffer { Table = b.Table, Rows = list };
                return Ok();
            }
        }

        /// <summary>
        /// Returns a data buffer standing on row <paramref name="index"/> (from 0) of a row handle,
        /// or 0 past the last row. Fields set on it change the row of the record in the buffer
        /// the rows came from.
        /// </summary>
        public static int AdkGetDataRow(int rows, int index)
        {
            lock (sync)
            {
                Buffer r;
                if (!buffers.TryGetValue(rows, out r) || r.Rows == null || index < 0 || index >= r.Rows.Count)
                    return 0;
                int handle = nextHandle++;
                buffers[handle] = new Buffer { Table = r.Table, Fields = r.Rows[index] };
                return handle;
            }
        }

        #endregion

        #region writing

        public static ADKERROR AdkAdd(int data)
        {
            lock (sync)
            {
                Buffer b;
                Table t;
                var e = GetTable(data, out b, out t);
                if (e.lRc != ADKE_OK)
                    return e;
                var record = Copy(b.Fields);
                if (b.Table == PackageTable)
                    NumberPackage(t, record);
                t.Records.Add(record);
                e = Save(t, b.Table);
                if (e.lRc == ADKE_OK)
                    StandOn(b, record);
                return e;
            }
        }

        public static ADKERROR AdkUpdate(int data)
        {
            lock (sync)
            {
                Buffer b;
                Table t;
                var e = GetTable(data, out b, out t);
                if (e.lRc != ADKE_OK)
                    return e;
                if (b.Current == null || !t.Records.Contains(b.Current))
                    return Error(ADKE_NO_CURRENT_RECORD, b.Table);
                b.Current.Clear();
                foreach (var f in Copy(b.Fields))
                    b.Current[f.Key] = f.Value;
                return Save(t, b.Table);
            }
        }

        public static ADKERROR AdkDeleteRecord(int data)
        {
            lock (sync)
            {
                Buffer b;
                Table t;
                var e = GetTable(data, out b, out t);
                if (e.lRc != ADKE_OK)
                    return e;
                if (b.Current == null || !t.Records.Remove(b.Current))
                    return Error(ADKE_NO_CURRENT_RECORD, b.Table);
                b.Current = null;
                return Save(t, b.Table);
            }
        }

        /// <summary>
        /// A package added without a package number gets the next free one of its document.
        /// </summary>
        private static void NumberPackage(Table t, Dictionary<string, object> record)
        {
            if (Number(record, 1) != 0)
                return;
            double doc = Number(record, 0);
            record[Key(1)] = t.Records.Where(r => Number(r, 0) == doc).Select(r => Number(r, 1)).DefaultIfEmpty(0).Max() + 1;
        }

        #endregion

        #region store

        private static string TableFileName(int table)
        {
            return "T" + table + ".json";
        }

        private static ADKERROR GetBuffer(int data, out Buffer b)
        {
            b = null;
            if (companyPath == null)
                return Error(ADKE_NOT_OPEN);
            if (!buffers.TryGetValue(data, out b))
                return Error(ADKE_BAD_HANDLE);
            return Ok();
        }

        private static ADKERROR GetTable(int data, out Buffer b, out Table t)
        {
            t = null;
            var e = GetBuffer(data, out b);
            if (e.lRc != ADKE_OK)
                return e;
            if (!tables.TryGetValue(b.Table, out t))
            {
                t = new Table { File = Path.Combine(companyPath, TableFileName(b.Table)) };
                t.Records = File.Exists(t.File)
                    ? JArray.Parse(File.ReadAllText(t.File)).Select(j => ToRecord((JObject)j)).ToList()
                    : new List<Dictionary<string, object>>();
                tables[b.Table] = t;
            }
            return Ok();
        }

        private static ADKERROR Save(Table t, int table)
        {
            try
            {
                var array = new JArray(t.Records.Select(ToJson));
                var tmp = t.File + ".tmp";
                File.WriteAllText(tmp, array.ToString(Formatting.Indented));
                if (File.Exists(t.File))
                    File.Delete(t.File);
                File.Move(tmp, t.File);
                return Ok();
            }
            catch (Exception)
            {
                return Error(ADKE_WRITE_FAILED, table);
            }
        }

        private static Dictionary<string, object> ToRecord(JObject o)
        {
            var r = new Dictionary<string, object>();
            foreach (var p in o.Properties())
            {
                switch (p.Value.Type)
                {
                    case JTokenType.Integer:
                    case JTokenType.Float:
                        r[p.Name] = p.Value.Value<double>();
                        break;
                    case JTokenType.Boolean:
                        r[p.Name] = p.Value.Value<bool>() ? 1.0 : 0.0;
                        break;
                    case JTokenType.Array:
                        r[p.Name] = p.Value.Select(j => ToRecord((JObject)j)).ToList();
                        break;
                    case JTokenType.Null:
                        break;
                    default:
                        r[p.Name] = p.Value.ToString();
                        break;
                }
            }
            return r;
        }

        private static JObject ToJson(Dictionary<string, object> r)
        {
            var o = new JObject();
            foreach (var f in r.OrderBy(f => int.Parse(f.Key, CultureInfo.InvariantCulture)))
            {
                var rows = f.Value as List<Dictionary<string, object>>;
                if (rows != null)
                    o[f.Key] = new JArray(rows.Select(ToJson));
                else if (f.Value is double && (double)f.Value == Math.Floor((double)f.Value) && Math.Abs((double)f.Value) < 1e15)
                    o[f.Key] = (long)(double)f.Value;
                else
                    o[f.Key] = JToken.FromObject(f.Value);
            }
            return o;
        }

        private static Dictionary<string, object> Copy(Dictionary<string, object> r)
        {
            var c = new Dictionary<string, object>();
            foreach (var f in r)
            {
                var rows = f.Value as List<Dictionary<string, object>>;
                c[f.Key] = rows != null ? rows.Select(Copy).ToList() : f.Value;
            }
            return c;
        }

        #endregion

        #region sorting

        private static int[] KeysOf(Buffer b)
        {
            int[] keys;
            if (sortKeys.TryGetValue(b.Table + ":" + b.Sort, out keys) || sortKeys.TryGetValue(b.Table + ":*", out keys))
                return keys;
            return new[] { 0 };
        }

        private static List<Dictionary<string, object>> Sorted(Table t, int[] keys)
        {
            // OrderBy is stable, so records with equal keys keep the order of the file.
            return t.Records.OrderBy(r => r, Comparer<Dictionary<string, object>>.Create((x, y) => CompareKeys(x, y, keys))).ToList();
        }

        private static int CompareKeys(Dictionary<string, object> x, Dictionary<string, object> y, int[] keys)
        {
            foreach (var k in keys)
            {
                object a, b;
                x.TryGetValue(Key(k), out a);
                y.TryGetValue(Key(k), out b);
                int c = CompareValues(a, b);
                if (c != 0)
                    return c;
            }
            return 0;
        }

        /// <summary>
        /// Numbers (or strings that read as numbers) compare as numbers, anything else as text
        /// without regard to case; an empty field is 0 or the empty string.
        /// </summary>
        private static int CompareValues(object a, object b)
        {
            double da, db;
            bool na = AsNumber(a, out da), nb = AsNumber(b, out db);
            if ((na || a == null) && (nb || b == null) && (na || nb))
                return da.CompareTo(db);
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture)?.Trim() ?? string.Empty,
                Convert.ToString(b, CultureInfo.InvariantCulture)?.Trim() ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }

        private static bool AsNumber(object v, out double d)
        {
            d = 0;
            if (v is double)
            {
                d = (double)v;
                return true;
            }
            var s = v as string;
            return s != null && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        private static double Number(Dictionary<string, object> r, int field)
        {
            object v;
            double d;
            return r.TryGetValue(Key(field), out v) && AsNumber(v, out d) ? d : 0;
        }

        #endregion

        private static string Key(int field)
        {
            return field.ToString(CultureInfo.InvariantCulture);
        }

        private static ADKERROR Ok()
        {
            return new ADKERROR();
        }

        private static ADKERROR Error(int rc, int table = 0, int field = 0)
        {
            return new ADKERROR { lRc = rc, lDbTable = table, lField = field };
        }
    }
}
