/*
 * Keeps only the digits of s, in order: "a1-b2" gives "12".
 */
using System.Linq;

namespace QUAMERA
{
    public static class QUAMERAString
    {
        public static string DelNoNum(string s)
        {
            return new string(s.Where(char.IsDigit).ToArray());
        }
    }
}
