// Stands in for the ISO3166_2Lib library, which the program uses to turn a subdivision code of an
// ISO 3166-2 country into its name (the recipient's province on US shipments). It holds the US
// subdivisions, the only country the program asks for.
using System;
using System.Collections.Generic;

namespace ISO3166_2Lib
{
	public static class States
	{
		private static readonly Dictionary<string, Dictionary<string, string>> Subdivisions =
			new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase)
			{
				["US"] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
				{
					["AL"] = "Alabama", ["AK"] = "Alaska", ["AZ"] = "Arizona", ["AR"] = "Arkansas", ["CA"] = "California",
					["CO"] = "Colorado", ["CT"] = "Connecticut", ["DE"] = "Delaware", ["FL"] = "Florida", ["GA"] = "Georgia",
					["HI"] = "Hawaii", ["ID"] = "Idaho", ["IL"] = "Illinois", ["IN"] = "Indiana", ["IA"] = "Iowa",
					["KS"] = "Kansas", ["KY"] = "Kentucky", ["LA"] = "Louisiana", ["ME"] = "Maine", ["MD"] = "Maryland",
					["MA"] = "Massachusetts", ["MI"] = "Michigan", ["MN"] = "Minnesota", ["MS"] = "Mississippi", ["MO"] = "Missouri",
					["MT"] = "Montana", ["NE"] = "Nebraska", ["NV"] = "Nevada", ["NH"] = "New Hampshire", ["NJ"] = "New Jersey",
					["NM"] = "New Mexico", ["NY"] = "New York", ["NC"] = "North Carolina", ["ND"] = "North Dakota", ["OH"] = "Ohio",
					["OK"] = "Oklahoma", ["OR"] = "Oregon", ["PA"] = "Pennsylvania", ["RI"] = "Rhode Island", ["SC"] = "South Carolina",
					["SD"] = "South Dakota", ["TN"] = "Tennessee", ["TX"] = "Texas", ["UT"] = "Utah", ["VT"] = "Vermont",
					["VA"] = "Virginia", ["WA"] = "Washington", ["WV"] = "West Virginia", ["WI"] = "Wisconsin", ["WY"] = "Wyoming",
					["DC"] = "District of Columbia", ["AS"] = "American Samoa", ["GU"] = "Guam", ["MP"] = "Northern Mariana Islands",
					["PR"] = "Puerto Rico", ["UM"] = "United States Minor Outlying Islands", ["VI"] = "Virgin Islands, U.S."
				}
			};

		/// <summary>
		/// The name of the subdivision with the given code ("TX" or "US-TX") in the country, or null
		/// when the code is not one of the country's.
		/// </summary>
		public static string GetNameFor(string countryCode, string subdivisionCode)
		{
			if (countryCode == null || subdivisionCode == null || !Subdivisions.TryGetValue(countryCode, out var names))
			{
				return null;
			}

			string code = subdivisionCode.Trim();
			if (code.StartsWith(countryCode + "-", StringComparison.OrdinalIgnoreCase))
			{
				code = code.Substring(countryCode.Length + 1);
			}

			return names.TryGetValue(code, out var name) ? name : null;
		}
	}
}
