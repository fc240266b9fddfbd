/*
 * Picks a DataTemplate for an item by looking up resources keyed first by the item's concrete type
 * and then by each interface it implements. This lets templates be declared against interfaces. If
 * the item is null, the container is not a FrameworkElement, or no keyed template is found, it
 * falls back to the base selector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Chat.Controls
{
    public sealed class InterfaceDataTemplateSelector : DataTemplateSelector
    {
        private readonly Type _notifyPropertyChangedType = typeof(INotifyPropertyChanged);

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null || container is not FrameworkElement element)
                return base.SelectTemplate(item, container);

            // The lookup is lazy and stops at the first DataTemplate found, so a template for the
            // concrete type always wins over any interface template.
            var dataTemplate = GetLookupTypes(item)
                .Select(t => element.TryFindResource(new DataTemplateKey(t)))
                .OfType<DataTemplate>()
                .FirstOrDefault();
            
            return dataTemplate == null ? base.SelectTemplate(item, container) : dataTemplate;
        }

        private IEnumerable<Type> GetLookupTypes(object item)
        {
            Guard.ArgumentIsNotNull(item, nameof(item));
            var itemType = item.GetType();

            yield return itemType;
            foreach (var itfType in itemType.GetInterfaces())
            {
                // INotifyPropertyChanged is skipped, so a template keyed on it is never picked.
                if (itfType != _notifyPropertyChangedType)
                    yield return itfType;
            }
        }
    }
}
