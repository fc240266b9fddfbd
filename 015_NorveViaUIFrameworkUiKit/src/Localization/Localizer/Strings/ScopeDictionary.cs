/*
 * Wraps a dictionary of named value expressions in a read-only lookup; how keys compare depends on
 * the constructor used, and the indexer reports a missing key by throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
	public sealed class ScopeDictionary : IScopeDictionary
	{
		public ScopeDictionary()
		{
			// Uses the default string comparer, so lookups here are case-sensitive.
			_source = new Dictionary<string, Parsing.Expressions.ValueExpression>();
		}

		public ScopeDictionary(IDictionary<string, Parsing.Expressions.ValueExpression> source)
		{
			// Keeps the caller's dictionary and its comparer without copying, so later changes to
			// it show through.
			_source = source;
		}

		public ScopeDictionary(IEnumerable<KeyValuePair<string, Parsing.Expressions.ValueExpression>> source)
		{
			// Copies with case-insensitive keys; ToDictionary throws ArgumentException if two keys
			// differ only by case, e.g. "Name" and "name".
			_source = source.ToDictionary(kv => kv.Key, kv => kv.Value, StringComparer.OrdinalIgnoreCase);
		}

		public static ScopeDictionary Empty { get; } = new ScopeDictionary();

		public Parsing.Expressions.ValueExpression this[string key]
		{
			get
			{
				// A missing key throws KeyNotFoundException; call TryGetValue to avoid it.
				if (!TryGetValue(key, out var value))
					throw new KeyNotFoundException($"The '{key}' key not found in {GetType().FullName}");

				return value;
			}
		}

		public IEnumerable<string> Keys => _source.Keys;
		public IEnumerable<Parsing.Expressions.ValueExpression> Values => _source.Values;
		public int Count => _source.Count;

		public IEnumerator<KeyValuePair<string, Parsing.Expressions.ValueExpression>> GetEnumerator()
			=> _source.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
			=> ((IEnumerable)_source).GetEnumerator();

		public bool ContainsKey(string key)
			=> _source.ContainsKey(key);

		public bool TryGetValue(string key, [MaybeNullWhen(false)] out Parsing.Expressions.ValueExpression value)
			=> _source.TryGetValue(key, out value);

		private readonly IDictionary<string, Parsing.Expressions.ValueExpression> _source;
	}
}
