using System;

namespace NorveVia.UI.Core.Visuals.Controls.PathTextBlock
{
    /// <summary>
    /// Shortens a path to a width with an ellipsis in its middle: the start of the path and its last
    /// name stay ("C:\Users\...\file.txt"); when even that is too wide, the last name is cut from its
    /// start ("...le.txt").
    /// </summary>
    public static class StringTrimmer
    {
        public const string Ellipsis = "...";

        private static readonly char[] Separators = { '\\', '/' };

        /// <summary>
        /// The text itself when it fits <paramref name="maxWidth"/> or no width is known yet (0 or less).
        /// </summary>
        public static string Trim(string text, double maxWidth, Func<string, double> measureWidth)
        {
            if (string.IsNullOrEmpty(text) || maxWidth <= 0 || measureWidth(text) <= maxWidth)
            {
                return text;
            }

            var separator = text.LastIndexOfAny(Separators);
            if (separator > 0)
            {
                var directory = text.Substring(0, separator);
                var name = text.Substring(separator);
                var kept = LongestFitting(directory.Length - 1, length => directory.Substring(0, length) + Ellipsis + name, maxWidth, measureWidth);
                if (kept > 0)
                {
                    return directory.Substring(0, kept) + Ellipsis + name;
                }
            }

            var tail = LongestFitting(text.Length - 1, length => Ellipsis + text.Substring(text.Length - length), maxWidth, measureWidth);
            return Ellipsis + text.Substring(text.Length - tail);
        }

        /// <summary>
        /// The greatest length up to <paramref name="maxLength"/> whose candidate fits (0 when none does);
        /// a longer candidate is never narrower.
        /// </summary>
        private static int LongestFitting(int maxLength, Func<int, string> candidate, double maxWidth, Func<string, double> measureWidth)
        {
            int low = 0, high = maxLength;
            while (low < high)
            {
                var middle = (low + high + 1) / 2;
                if (measureWidth(candidate(middle)) <= maxWidth)
                {
                    low = middle;
                }
                else
                {
                    high = middle - 1;
                }
            }

            return low;
        }
    }
}
