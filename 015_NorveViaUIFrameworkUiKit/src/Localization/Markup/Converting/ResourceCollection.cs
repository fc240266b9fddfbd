using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Converting
{
    /// <summary>
    /// Resources by key, as XAML declares them with x:Key. A key is found as given or, failing
    /// that, by its text without regard to case, so an enum value or a bool finds the entry that
    /// XAML keyed by its name.
    /// </summary>
    public sealed class ResourceCollection : Dictionary<object, object>
    {
        public const string True = "True";

        public const string False = "False";

        /// <summary>
        /// Parameters for the entries that have none of their own.
        /// </summary>
        public LocParameterCollection ParamsCollection { get; set; }

        public bool Contains(object key) => FindKey(key) != null;

        /// <summary>
        /// The entry of key; null when there is none.
        /// </summary>
        public object GetResourceItem(object key)
        {
            var found = FindKey(key);
            return found != null ? this[found] : null;
        }

        private object FindKey(object key)
        {
            if (key == null)
            {
                return null;
            }

            if (ContainsKey(key))
            {
                return key;
            }

            var text = key.ToString();
            return Keys.FirstOrDefault(k => string.Equals(k?.ToString(), text, StringComparison.OrdinalIgnoreCase));
        }
    }
}
