/*
 * Turns a duration string into whole seconds. An h:m:s match found anywhere in the text is used as
 * is, an m:s match gets a zero-hour prefix, and otherwise the whole string is tried as a plain
 * integer. Remaining text goes to TimeSpan parsing, which yields 0 when it fails.
 */
using System;
using System.Text.RegularExpressions;

namespace SolraVio.Misc
{
    public class Misc
    {
        public static long TotalSeconds(string durString)
        {
            long seconds = 0L;
            Match match = Regex.Match(durString, "(\\d+:\\d+:\\d+)");
            if (match.Success)
            {
                durString = match.Groups[1].ToString();
            }
            else
            {
                match = Regex.Match(durString, "(\\d+:\\d+)");
                if (match.Success)
                {
                    // For example, "3:25" becomes "00:3:25", which parses to 205 seconds.
                    durString = "00:" + match.Groups[1].ToString();
                }
                else if (!long.TryParse(durString, out seconds))
                {
                    seconds = 0L;
                }
            }
            if (seconds == 0L)
            {
                TimeSpan span;
                if (TimeSpan.TryParse(durString, out span))
                {
                    return (long) span.TotalSeconds;
                }
                return 0L;
            }
            return seconds;
        }
    }
}
