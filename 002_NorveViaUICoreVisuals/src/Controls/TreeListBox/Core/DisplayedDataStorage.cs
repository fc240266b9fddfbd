using System.Collections.Concurrent;
using System.Globalization;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core;

/// <summary>
/// The values that a tree grid shows for its items, read by property name and kept until the
/// item is reported changed, so sorting and filtering read each value once.
/// </summary>
public sealed class DisplayedDataStorage
{
    private readonly ConcurrentDictionary<object, ConcurrentDictionary<string, object>> _values = new(ReferenceEqualityComparer.Instance);

    /// <summary>
    /// The value of the item's public property; null when the item has no such property.
    /// </summary>
    public object GetValue(object item, string propertyName) =>
        _values.GetOrAdd(item, _ => new ConcurrentDictionary<string, object>())
               .GetOrAdd(propertyName, name => item.GetType().GetProperty(name)?.GetValue(item));

    /// <summary>
    /// The shown text of each named property that has a value.
    /// </summary>
    public IEnumerable<string> GetFilterValues(object item, IEnumerable<string> propertyNames) =>
        (propertyNames ?? Enumerable.Empty<string>())
            .Select(name => GetValue(item, name))
            .Where(value => value != null)
            .Select(value => Convert.ToString(value, CultureInfo.CurrentCulture));

    /// <summary>
    /// Forgets the values read for the item, so the next read sees its current state.
    /// </summary>
    public void ItemChanged(object item) => _values.TryRemove(item, out _);
}
