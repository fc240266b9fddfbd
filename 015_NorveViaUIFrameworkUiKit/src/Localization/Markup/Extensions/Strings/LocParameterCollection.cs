/*
 * Holds LocParameter items and rejects null entries. Collection<T> sends Add, Insert and indexer
 * writes through InsertItem and SetItem, so both overrides check every entry. The dictionary
 * constructor turns constant strings into parameters.
 */
using NorveVia.UI.Framework.Guards;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings
{
    public sealed class LocParameterCollection : Collection<LocParameter>
    {
        public LocParameterCollection()
        { }

        public LocParameterCollection(IDictionary<string, string> constantParameters)
        {
            Guard.ArgumentIsNotNull(constantParameters, null, nameof(constantParameters));
            // Entries are added in the dictionary's enumeration order.
            foreach (var pair in constantParameters)
            {
                // The key becomes the parameter name. A Binding whose Source is set and has no
                // Path produces the string value itself.
                var binding = new LocParameter
                {
                    ParamName = pair.Key,
                    ParamSource = new Binding
                    {
                        Source = pair.Value
                    }
                };

                Add(binding);
            }
        }

        /// <summary>
        /// Specifies whether to ignore unset parameters.
        /// </summary>
        public bool IgnoreUnsetParameters { get; set; }

        protected override void InsertItem(int index, LocParameter item)
        {
            // Add also passes through this override, so null is rejected there too.
            Guard.ArgumentIsNotNull(item, null, nameof(item));
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, LocParameter item)
        {
            Guard.ArgumentIsNotNull(item, null, nameof(item));
            base.SetItem(index, item);
        }
    }
}
