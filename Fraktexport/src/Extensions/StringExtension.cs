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

        public static string SubstringSafe(this string str, int start, int length)
        {
            try
            {
                // ("abcdef", 2, 3) gives "cde". Out-of-range bounds or a null str return null.
                return str.Substring(start, length);
            }
            catch
            {
                return null;
            }
        }

        public static string Truncate(this string str, int maxLength)
        {
            try
            {
                // The ellipsis is added when maxLength reaches the length, so ("abcdef", 3) gives
                // "abc...". A string shorter than maxLength is kept as it is.
                if (str.Length < maxLength)
                {
                    return str;
                }
                return str.Substring(0, maxLength) + "...";
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
