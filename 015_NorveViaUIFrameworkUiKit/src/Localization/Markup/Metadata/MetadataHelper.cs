using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Metadata
{
    /// <summary>
    /// Remembers which localized key each element's property shows. An entry lives as long as its
    /// element. A bound value carries its entry as the source of one of its bindings instead.
    /// </summary>
    public static class MetadataHelper
    {
        private static readonly ConditionalWeakTable<DependencyObject, Dictionary<DependencyProperty, MetadataItem>> Storage =
            new ConditionalWeakTable<DependencyObject, Dictionary<DependencyProperty, MetadataItem>>();

        public static void SetPropertyMetadata(DependencyObject element, DependencyProperty property, MetadataItem item)
        {
            var items = Storage.GetOrCreateValue(element);
            lock (items)
            {
                items[property] = item;
            }
        }

        public static MetadataItem GetPropertyMetadata(DependencyObject element, DependencyProperty property)
        {
            var bound = BindingOperations.GetMultiBinding(element, property)?.Bindings
                .OfType<Binding>()
                .Select(b => b.Source)
                .OfType<MetadataItem>()
                .FirstOrDefault();
            if (bound != null)
            {
                return bound;
            }

            if (Storage.TryGetValue(element, out var items))
            {
                lock (items)
                {
                    return items.TryGetValue(property, out var item) ? item : null;
                }
            }

            return null;
        }
    }
}
