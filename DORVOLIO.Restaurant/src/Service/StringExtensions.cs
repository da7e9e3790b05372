/*
 * Reads a string's ISO-8859-1 bytes back as GB2312 text; null, empty or whitespace input yields an
 * empty string.
 */
using System.Text;

namespace DORVOLIO.Restaurant.Service
{
    public static class StringExtensions
    {
        public static string Latin1ToGB2312(this string latin1String)
        {
            if (!string.IsNullOrWhiteSpace(latin1String))
            {
                return Encoding.GetEncoding("GB2312").GetString(Encoding.GetEncoding("ISO-8859-1").GetBytes(latin1String));
            }

            return "";
        }
    }


}
