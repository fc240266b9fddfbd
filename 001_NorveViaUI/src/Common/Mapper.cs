using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Common;

/// <summary>
/// A reverse lookup table: many TFrom keys can map to one TTo value.
/// </summary>
public class Mapper<TTo, TFrom> : IEnumerable
{
    private readonly IDictionary<TFrom, TTo> _map = new Dictionary<TFrom, TTo>();
    private readonly bool _hasDefaultValue;
    private readonly TTo _defaultValue;

    public Mapper()
    {
    }

    /// <summary>
    /// Keys that are not mapped convert to <paramref name="defaultValue"/>.
    /// </summary>
    public Mapper(TTo defaultValue)
    {
        _hasDefaultValue = true;
        _defaultValue = defaultValue;
    }

    /// <summary>
    /// Keys that are not mapped, <paramref name="defaultKey"/> among them, convert to <paramref name="defaultValue"/>.
    /// </summary>
    public Mapper(TTo defaultValue, TFrom defaultKey) : this(defaultValue)
    {
        _map.Add(defaultKey, defaultValue);
    }

    public IEnumerable<TFrom> this[TTo to]
    {
        set
        {
            foreach (var t in value)
                _map.Add(t, to);
        }
    }

    public TTo Convert(TFrom from)
    {
        TTo to;
        if (_map.TryGetValue(from, out to))
            return to;

        if (_hasDefaultValue)
            return _defaultValue;

        // Without a default value, unknown keys throw.
        throw new ArgumentOutOfRangeException(nameof(from), from, string.Empty);
    }

    public bool HasValue(TFrom value) => _map.TryGetValue(value, out _);

    public Mapper<TTo, TFrom> Add(TTo to, TFrom from)
    {
        this[to] = new[] { from };
        return this;
    }

    public Mapper<TTo, TFrom> Add(TTo to, IEnumerable<TFrom> from)
    {
        this[to] = from;
        return this;
    }

    /// <summary>
    /// Implements IEnumerable only so collection-initializer syntax can call Add; enumerating the
    /// mapper throws.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
        throw new NotSupportedException();
    }
}
