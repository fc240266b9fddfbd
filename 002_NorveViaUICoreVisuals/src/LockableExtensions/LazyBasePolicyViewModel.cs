using System.Reflection;

using NorveVia.UI.Core.Log;

namespace NorveVia.UI.Core.Visuals.LockableExtensions;

/// <summary>
/// Represents base wrapper for policy ViewModel objects with lazy loading (wrapper not contains direct sets for fields locked inside).
/// </summary>
public abstract class LazyBasePolicyViewModel : BasePolicyViewModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LazyBasePolicyViewModel"/> class.
    /// </summary>
    protected LazyBasePolicyViewModel() : this(CoreTraceComponents.Settings)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LazyBasePolicyViewModel"/> class.
    /// </summary>
    /// <param name="traceComponents">The trace component.</param>
    protected LazyBasePolicyViewModel(string traceComponents) : base(new Dictionary<string, string>(), traceComponents) => FillMap();

    /// <summary>
    /// Initializes a new instance of the <see cref="LazyBasePolicyViewModel"/> class.
    /// </summary>
    /// <param name="map">The map.</param>
    protected LazyBasePolicyViewModel(IDictionary<string, string> map) : base(map)
    {
    }

    /// <summary>
    /// Fills map for establishing a relation between managed properties and locked properties using EnableAttribute.
    /// </summary>
    private void FillMap()
    {
        // This replaces the empty map handed to the base constructor. Only the trace-component
        // constructor calls this; the map constructor keeps the caller's map.
        _lockedMap = new Dictionary<string, string>();

        // GetType() is the runtime type, so public properties of derived classes carrying
        // EnableAttribute, inherited ones included, become entries keyed by property name. A
        // duplicate name makes Add throw.
        foreach (PropertyInfo propertyInfo in GetType().GetProperties())
        {
            var attr = (EnableAttribute?)Attribute.GetCustomAttribute(propertyInfo, typeof(EnableAttribute), true);
            if (attr is not null)
            {
                _lockedMap.Add(propertyInfo.Name, attr.FieldName);
            }
        }
    }
}
