namespace Fraktexport.Extensions
{
    public static class StringExtension
    {
        public static string[] Reverse(this string[] s)
        {
            string[] inv = new string[s.Length];
            for (var i = 0; i < s.Length; i++)
            {
                inv[i] = Reverse(s[i]);
            }
            return inv;
        }

        public static string Reverse(this string s)
        {
            char[] charArray = s.ToCharArray();
            global::System.Array.Reverse(charArray);
            return new string(charArray);
        }

        public static string SubstringSafe(this string str, int start, int end)
        {
            try
            {
                // end is used as a length: ("abcdef", 2, 3) gives "cde". Out-of-range bounds or a
                // null str return null.
                return str.Substring(start, end);
            }
            catch
            {
                return null;
            }
        }

        public static string Truncate(this string str, int l)
        {
            try
            {
                // The ellipsis is added when l reaches the length, so ("abcdef", 3) gives "abc...".
                // A string shorter than l is kept as it is.
                if (str.Length < l)
                {
                    return str;
                }
                return str.Substring(0, l) + "...";
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
