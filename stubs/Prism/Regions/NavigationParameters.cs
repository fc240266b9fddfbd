// Stand-in for Prism's navigation parameters: written from this project's callers; the real library is not served here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Prism.Regions
{
    /// <summary>
    /// Ordered key/value pairs passed with a navigation request, read from and written as a URI
    /// query ("?a=1&amp;b=2").
    /// </summary>
    public class NavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        public NavigationParameters()
        {
        }

        /// <summary>
        /// Parses a query, with or without its leading '?'; keys and values are unescaped.
        /// </summary>
        public NavigationParameters(string query)
        {
            if (string.IsNullOrWhiteSpace(query))
                return;

            var trimmed = query.StartsWith("?", StringComparison.Ordinal) ? query.Substring(1) : query;
            foreach (var pair in trimmed.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var separator = pair.IndexOf('=');
                var key = separator < 0 ? pair : pair.Substring(0, separator);
                var value = separator < 0 ? string.Empty : pair.Substring(separator + 1);
                Add(Uri.UnescapeDataString(key), Uri.UnescapeDataString(value));
            }
        }

        /// <summary>
        /// The value of the first entry with this key, or null.
        /// </summary>
        public object this[string key]
        {
            get
            {
                foreach (var entry in _entries)
                {
                    if (string.Equals(entry.Key, key, StringComparison.Ordinal))
                        return entry.Value;
                }

                return null;
            }
        }

        public void Add(string key, object value)
        {
            _entries.Add(new KeyValuePair<string, object>(key, value));
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// The query with its leading '?', or an empty string when there are no entries.
        /// </summary>
        public override string ToString()
        {
            if (_entries.Count == 0)
                return string.Empty;

            var builder = new StringBuilder("?");
            foreach (var entry in _entries)
            {
                if (builder.Length > 1)
                    builder.Append('&');
                builder.Append(Uri.EscapeDataString(entry.Key));
                builder.Append('=');
                builder.Append(Uri.EscapeDataString(entry.Value?.ToString() ?? string.Empty));
            }

            return builder.ToString();
        }
    }
}
