/*
 * String conversions that fall back instead of throwing on unparsable text: ToBool is true only
 * for a case-insensitive match of "True", and ToInt yields 0 when parsing fails.
 */
using System;

namespace PriveTor.App.WebPageClipper.Extentions
{
    public static class StringExtentions
    {
        /// <summary>
        /// 文字列をBool型に変換して返す
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool ToBool(this string s)
        {
            return s.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// 文字列をInt型に変換して返す
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int ToInt(this string s)
        {
            int i;
            // Text such as "abc", an empty string or an out-of-range "99999999999" all become 0,
            // which cannot be told apart from a real "0".
            if (!Int32.TryParse(s, out i))
                i = 0;

            return i;
        }
    }
}
