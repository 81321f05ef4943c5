/*
 * Builds a sorted list of countries for display, each keyed by its two-letter region code and
 * named in Swedish where a Swedish name is known. GetCountryList collects one CountryCode per
 * region found among the installed cultures, adds Åland when it is absent, and sorts the array by
 * SwedishName. SwedishName looks each code up in a static Swedish table and falls back to the
 * English name taken from RegionInfo when the code is missing. That table is built once, on first
 * access, and is then shared by every instance.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;

namespace Fraktexport.utils
{
    public class CountryCode
    {
        /// <summary>
        /// Shared Swedish lookup table, null until SwedishHashTable is first read; keys are
        /// two-letter codes and values are Swedish names.
        /// </summary>
        private static Hashtable swehash;

        private string isocode;
        private string englishname;

        /// <summary>
        /// The code stored here is the key for both the Swedish table and the duplicate check in
        /// GetCountryList, so its exact spelling decides which Swedish name is found.
        /// </summary>
        public string ISOCode
        {
            get { return isocode; }
            set { isocode = value; }
        }

        public string EnglishName
        {
            get { return englishname; }
            set { englishname = value; }
        }

        /// <summary>
        /// The lookup compares keys exactly as stored, case included. A CountryCode holding "se"
        /// therefore finds nothing and yields its EnglishName rather than "Sverige".
        /// </summary>
        public string SwedishName
        {
            get
            {

                try
                {
                    // Hashtable.Contains throws ArgumentNullException for a null key, so a null
                    // ISOCode lands in the catch below and yields EnglishName instead of an
                    // exception.
                    if (SwedishHashTable.Contains(ISOCode))
                        return (String) SwedishHashTable[ISOCode];
                    else return EnglishName;
                }
                catch
                {
                    // Any failure in the lookup falls back to the English name, so this getter
                    // does not throw; it returns null only when EnglishName is itself null.
                    return EnglishName;
                }

            }
        }

        /// <summary>
        /// Stores both values through the properties without any checks, so null or empty strings
        /// are kept as given.
        /// </summary>
        public CountryCode(string isocode, string englishname)
        {
            ISOCode = isocode;
            EnglishName = englishname;
        }

        /// <summary>
        /// The table is created and filled on the first read and returned unchanged on every later
        /// read. swehash is assigned before the entries are added.
        /// </summary>
        public static Hashtable SwedishHashTable
        {
            get
            {
                if (swehash == null)
                {
                    // Entries are grouped by Swedish name only for reading; a Hashtable keeps no
                    // order, and sorting happens in GetCountryList. Hashtable.Add throws
                    // ArgumentException on a duplicate key, so each code may appear only once
                    // below, or the first read of this property fails.
                    swehash = new Hashtable();
                    swehash.Add("AF", "Afghanistan");
                    swehash.Add("AL", "Albanien");
                    swehash.Add("DZ", "Algeriet");
                    swehash.Add("AD", "Andorra");
                    swehash.Add("AO", "Angola");
                    swehash.Add("AG", "Antigua och Barbuda");
                    swehash.Add("AE", "Arabemiraten, Förenade");
                    swehash.Add("AR", "Argentina");
                    swehash.Add("AM", "Armenien");
                    swehash.Add("AU", "Australien");
                    swehash.Add("AZ", "Azerbajdzjan");
                    swehash.Add("BS", "Bahamas");
                    swehash.Add("BH", "Bahrain");
                    swehash.Add("BD", "Bangladesh");
                    swehash.Add("BB", "Barbados");
                    swehash.Add("BE", "Belgien");
                    swehash.Add("BZ", "Belize");
                    swehash.Add("BJ", "Benin");
                    swehash.Add("BM", "Bermuda");
                    swehash.Add("BT", "Bhutan");
                    swehash.Add("BO", "Bolivia");
                    swehash.Add("BA", "Bosnien och Hercegovina");
                    swehash.Add("BW", "Botswana");
                    swehash.Add("BR", "Brasilien");
                    swehash.Add("BN", "Brunei Darussalam");
                    swehash.Add("BG", "Bulgarien");
                    swehash.Add("BF", "Burkina Faso");
                    swehash.Add("BI", "Burundi");

                    swehash.Add("CF", "Centralafrikanska Republiken");
                    swehash.Add("CL", "Chile");
                    swehash.Add("CO", "Colombia");
                    swehash.Add("KM", "Comorerna");
                    swehash.Add("CR", "Costa Rica");
                    swehash.Add("CY", "Cypern");



                    swehash.Add("DK", "Danmark");
                    swehash.Add("DJ", "Djibouti");
                    swehash.Add("DM", "Dominica");
                    swehash.Add("DO", "Dominikanska Republiken");

                    swehash.Add("EC", "Ecuador");
                    swehash.Add("EG", "Egypten");
                    swehash.Add("GQ", "Ekvatorialguinea");
                    swehash.Add("SV", "El Salvador");
                    swehash.Add("CI", "Elfenbenskusten");
                    swehash.Add("ER", "Eritrea");
                    swehash.Add("EE", "Estland");
                    swehash.Add("ET", "Etiopien");

                    swehash.Add("FJ", "Fijiöarna");
                    swehash.Add("PH", "Filippinerna");
                    swehash.Add("FI", "Finland");
                    swehash.Add("FR", "Frankrike");

                    swehash.Add("GA", "Gabon");
                    swehash.Add("GM", "Gambia");
                    swehash.Add("GE", "Georgien");
                    swehash.Add("GH", "Ghana");
                    swehash.Add("GI", "Gibraltar");
                    swehash.Add("GR", "Grekland");
                    swehash.Add("GD", "Grenada");
                    swehash.Add("GT", "Guatemala");
                    swehash.Add("GN", "Guinea");
                    swehash.Add("GW", "Guinea-Bissau");
                    swehash.Add("GY", "Guyana");

                    swehash.Add("HT", "Haiti");
                    swehash.Add("HN", "Honduras");

                    swehash.Add("IN", "Indien");
                    swehash.Add("ID", "Indonesien");
                    swehash.Add("IQ", "Irak");
                    swehash.Add("IR", "Iran");
                    swehash.Add("IE", "Irland");
                    swehash.Add("IS", "Island");
                    swehash.Add("IL", "Israel");
                    swehash.Add("IT", "Italien");

                    swehash.Add("JM", "Jamaica");
                    swehash.Add("JP", "Japan");
                    swehash.Add("YE", "Jemen");
                    swehash.Add("JO", "Jordanien");

                    swehash.Add("KH", "Kambodja");
                    swehash.Add("CM", "Kamerun");
                    swehash.Add("CA", "Kanada");
                    swehash.Add("CV", "Kap Verde");
                    swehash.Add("KZ", "Kazakstan");
                    swehash.Add("KE", "Kenya");
                    swehash.Add("CN", "Kina");
                    swehash.Add("KG", "Kirgistan");
                    swehash.Add("KI", "Kiribati");
                    swehash.Add("CG", "Kongo");
                    swehash.Add("CD", "Kongo, Demokratiska Republiken");
                    swehash.Add("KP", "Korea, Nord-");
                    swehash.Add("KR", "Korea, Syd-");
                    swehash.Add("HR", "Kroatien");
                    swehash.Add("CU", "Kuba");
                    swehash.Add("KW", "Kuwait");

                    swehash.Add("LA", "Laos");
                    swehash.Add("LS", "Lesotho");
                    swehash.Add("LV", "Lettland");
                    swehash.Add("LB", "Libanon");
                    swehash.Add("LR", "Liberia");
                    swehash.Add("LY", "Libyen");
                    swehash.Add("LI", "Liechtenstein");
                    swehash.Add("LT", "Litauen");
                    swehash.Add("LU", "Luxemburg");

                    swehash.Add("MG", "Madagaskar");
                    swehash.Add("MK", "Makedonien");
                    swehash.Add("MW", "Malawi");
                    swehash.Add("MY", "Malaysia");
                    swehash.Add("MV", "Maldiverna");
                    swehash.Add("ML", "Mali");
                    swehash.Add("MT", "Malta");
                    swehash.Add("MA", "Marocko");
                    swehash.Add("MH", "Marshallöarna");
                    swehash.Add("MR", "Mauretanien");
                    swehash.Add("MU", "Mauritius");
                    swehash.Add("MX", "Mexiko");
                    swehash.Add("FM", "Mikronesien");
                    swehash.Add("MZ", "Mocambique");
                    swehash.Add("MD", "Moldavien");
                    swehash.Add("MC", "Monaco");
                    swehash.Add("MN", "Mongoliet");
                    swehash.Add("MM", "Myanmar");



                    swehash.Add("NA", "Namibia");
                    swehash.Add("NR", "Nauru");
                    swehash.Add("NL", "Nederländerna");
                    swehash.Add("NP", "Nepal");
                    swehash.Add("NI", "Nicaragua");
                    swehash.Add("NE", "Niger");
                    swehash.Add("NG", "Nigeria");
                    swehash.Add("NO", "Norge");
                    swehash.Add("NZ", "Nya Zeeland");

                    swehash.Add("OM", "Oman");

                    swehash.Add("PK", "Pakistan");
                    swehash.Add("PW", "Palau");
                    swehash.Add("PA", "Panama");
                    swehash.Add("PG", "Papua Nya Guinea");
                    swehash.Add("PY", "Paraguay");
                    swehash.Add("PE", "Peru");
                    swehash.Add("PL", "Polen");
                    swehash.Add("PT", "Portugal");

                    swehash.Add("QA", "Qatar");

                    swehash.Add("RO", "Rumänien");
                    swehash.Add("RW", "Rwanda");
                    swehash.Add("RU", "Ryssland");

                    swehash.Add("KN", "Saint Kitts och Nevis");
                    swehash.Add("LC", "Saint Lucia");
                    swehash.Add("VC", "Saint Vincent och Grenadinerna");
                    swehash.Add("SB", "Salomonöarna");
                    swehash.Add("WS", "Samoa");
                    swehash.Add("SM", "San Marino");
                    swehash.Add("ST", "Sao Tome och Principe");
                    swehash.Add("SA", "Saudiarabien");
                    swehash.Add("CH", "Schweiz");
                    swehash.Add("SN", "Senegal");
                    swehash.Add("CS", "Serbien och Montenegro");
                    swehash.Add("SC", "Seychellerna");
                    swehash.Add("SL", "Sierra Leone");
                    swehash.Add("SG", "Singapore");
                    swehash.Add("SK", "Slovakien");
                    swehash.Add("SI", "Slovenien");
                    swehash.Add("SO", "Somalia");
                    swehash.Add("ES", "Spanien");
                    swehash.Add("LK", "Sri Lanka");
                    swehash.Add("GB", "Storbritannien och Nordirland");
                    swehash.Add("SD", "Sudan");
                    swehash.Add("SR", "Surinam");
                    swehash.Add("SZ", "Swaziland");
                    swehash.Add("SE", "Sverige");
                    swehash.Add("ZA", "Sydafrika");
                    swehash.Add("SY", "Syrien");

                    swehash.Add("TJ", "Tadjikistan");
                    swehash.Add("TW", "Taiwan");
                    swehash.Add("TZ", "Tanzania");
                    swehash.Add("TD", "Tchad");
                    swehash.Add("TH", "Thailand");
                    swehash.Add("CZ", "Tjeckien");
                    swehash.Add("TG", "Togo");
                    swehash.Add("TO", "Tonga");
                    swehash.Add("TT", "Trinidad och Tobago");
                    swehash.Add("TN", "Tunisien");
                    swehash.Add("TR", "Turkiet");
                    swehash.Add("TM", "Turkmenistan");
                    swehash.Add("TV", "Tuvalu");
                    swehash.Add("DE", "Tyskland");


                    swehash.Add("UG", "Uganda");
                    swehash.Add("UA", "Ukraina");
                    swehash.Add("HU", "Ungern");
                    swehash.Add("UY", "Uruguay");
                    swehash.Add("US", "USA");
                    swehash.Add("UZ", "Uzbekistan");

                    swehash.Add("VU", "Vanuatu");
                    swehash.Add("VA", "Vatikanstaten");
                    swehash.Add("VE", "Venezuela");
                    swehash.Add("VN", "Vietnam");
                    swehash.Add("BY", "Vitryssland");

                    swehash.Add("ZM", "Zambia");
                    swehash.Add("ZW", "Zimbabwe");
                    swehash.Add("AT", "Österrike");

                    swehash.Add("TL", "Östtimor");
                }

                // Callers receive the same mutable instance every time, so any change they make to
                // it is seen by every later SwedishName lookup.
                return swehash;

            }
        }


        /// <summary>
        /// Returns a new array on each call, holding one CountryCode per distinct region code,
        /// ordered by Swedish name under Swedish collation.
        /// </summary>
        public static CountryCode[] GetCountryList()
        {
            // Only specific cultures carry a region, which is why neutral cultures are not
            // requested here. The result depends on the cultures installed on the machine running
            // the code.
            CultureInfo[] CInfoList = CultureInfo.GetCultures(CultureTypes.SpecificCultures | CultureTypes.InstalledWin32Cultures);

            // The first culture seen for a region wins. For example, en-US and es-US both map to
            // "US", and whichever is enumerated first supplies the stored EnglishName.
            Hashtable IDList = new Hashtable();//make sure we have no doubles of countries
            foreach (CultureInfo CInfo in CInfoList)
            {
                try
                {
                    // The RegionInfo constructor throws for an identifier it cannot map to a
                    // region. The empty catch skips that culture, so one bad entry does not abort
                    // the whole list.
                    RegionInfo R = new RegionInfo(CInfo.LCID);
                    if (!IDList.Contains(R.TwoLetterISORegionName))
                        IDList.Add(R.TwoLetterISORegionName, new CountryCode(R.TwoLetterISORegionName, R.EnglishName));


                }
                catch
                {
                }
            }

            // Åland is added whenever the installed cultures do not supply it, so the table holds
            // at least one entry from here on. "AX" is not in the Swedish table, so its display
            // name stays "Åland Islands".
            if (!IDList.ContainsKey("AX"))
                IDList.Add("AX", new CountryCode("AX", "Åland Islands"));


            if (IDList.Keys.Count > 0)
            {
                // Hashtable enumeration order is unspecified, so the order of this array means
                // nothing until the sort below.
                CountryCode[] CList = new CountryCode[IDList.Keys.Count];
                int ix = 0;
                foreach (String S in IDList.Keys)
                {
                    // The values are the CountryCode objects created in the loop above, so the
                    // array holds those same references.
                    CList[ix] = (CountryCode)IDList[S];
                    ix++;

                }

                // Codes missing from the Swedish table compare by their English names, so both
                // languages are mixed in one ordering. Passing false makes the comparison
                // case-sensitive under sv-SE rules.
                Array.Sort(CList, (CountryCode country1, CountryCode country2) =>
                {
                    // Swedish rules are used whatever the current culture, so names that start with
                    // Å, Ä or Ö, such as "Österrike", sort after Z.
                    return string.Compare(country1.SwedishName, country2.SwedishName, false, CultureInfo.GetCultureInfo("sv-SE"));
                });
                // The sorted array has the same length as the number of distinct codes collected,
                // Åland included.
                return CList;
            }
            else
                return null;
        }

    }
}
