/*
 * String helpers for case-insensitive comparison, capitalising, taking text after a separator or a
 * trailing run of characters, truncating with a mark at either end, replacing the first match,
 * tracing sensitive values by hash and length, and removing repeated characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.UI.Core
{

	public static class SharedStringExtensions
	{
		public static bool IsIgnoreCaseEquals(this string a, string b)
		{
			// Culture-invariant and case-insensitive; two nulls compare equal.
			return string.Equals(a, b, StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool ContainsIgnoreCase(this IEnumerable<string> stringCollection, string b)
		{
			// The static comparison tolerates null entries in the collection.
			return stringCollection.Any(a => a.IsIgnoreCaseEquals(b));
		}

		public static string FirstCharToUpper(this string str)
		{
			if (string.IsNullOrEmpty(str))
				return str;
			// Only the first character changes, e.g. "abc" becomes "Abc".
			return str.Length == 1 ? str[0].ToString().ToUpperInvariant() : str[0].ToString().ToUpperInvariant() + str.Substring(1);
		}

		public static string RightmostAfter(this string str, char ch)
		{
			return RightmostAfterAny(str, new[] { ch });
		}

		public static string RightmostAfterAny(this string str, params char[] anyOf)
		{
			if (string.IsNullOrEmpty(str))
				return str;
			var rightmost = str.LastIndexOfAny(anyOf);
			if (rightmost == -1)
				return str;
			var afterRightmost = rightmost + 1;
			// E.g. "a/b/c" with '/' gives "c", "a/" gives an empty string, and text without the
			// character comes back whole.
			return afterRightmost == str.Length ? string.Empty : str.Substring(afterRightmost);
		}

		public static string PostfixOfAny(this string str, char[] anyOf)
		{
			if (str == null || anyOf == null)
				return null;

			int pos = str.Length - 1;
			// Walks back from the end while characters are in the set; e.g. "ab12" with digits
			// gives "12", and no trailing match gives null.
			while (pos >= 0 && anyOf.Contains(str[pos]))
				--pos;
			++pos;
			if (pos < str.Length)
				return str.Substring(pos);

			return null;
		}

		public static string GetTruncatedString(this string source, int limit, TruncatedInfo truncatedInfo = TruncatedInfo.Ellipses)
		{
			if (string.IsNullOrEmpty(source))
				return source;

			var symbolsCount = source.Length - limit;
			if (symbolsCount <= 0)
				return source;

			var truncateMark = truncatedInfo switch
			{
				TruncatedInfo.Ellipses => "...",
				TruncatedInfo.EllipsesWithTrimmedSymbols => $"...({symbolsCount} symbols)",
				_ => throw new UnexpectedValueException(truncatedInfo),
			};

			// Keeps the first limit characters before the mark, e.g. "abcdef" with limit 4 gives
			// "abcd...". The mark's length is not counted in the limit.
			return source.Substring(0, limit) + truncateMark;
		}

		public static string GetTruncatedStringFromBeginning(this string source, int limit, TruncatedInfo truncatedInfo = TruncatedInfo.Ellipses)
		{
			if (string.IsNullOrEmpty(source))
				return source;

			var symbolsCount = source.Length - limit;
			if (symbolsCount <= 0)
				return source;

			var truncateMark = truncatedInfo switch
			{
				TruncatedInfo.Ellipses => "...",
				TruncatedInfo.EllipsesWithTrimmedSymbols => $"({symbolsCount} symbols)...",
				_ => throw new UnexpectedValueException(truncatedInfo),
			};

			// Keeps the last limit characters, e.g. "abcdef" with limit 4 gives "...cdef".
			return truncateMark + source.Substring(source.Length - limit);
		}

		public static string ReplaceFirst(this string subject, string oldValue, string newValue)
		{
			// Defaults to an ordinal, case-insensitive search.
			return ReplaceFirst(subject, oldValue, newValue, StringComparison.OrdinalIgnoreCase);
		}

		public static string ReplaceFirst(this string subject, string oldValue, string newValue, StringComparison stringComparison)
		{
			if (subject == null || oldValue == null || newValue == null)
				return subject;
			var oldIndex = subject.IndexOf(oldValue, stringComparison);
			if (oldIndex < 0)
				return subject;
			// E.g. "aXbX" replacing "x" with "-" gives "a-bX".
			return subject.Substring(0, oldIndex) + newValue + subject.Substring(oldIndex + oldValue.Length);
		}

		/// <summary>
		/// Only the hash code and length appear, never the text itself.
		/// </summary>
		public static string ToSensitiveTracesRepresentation(this string value) => value == null ? "<NULL>" : $"HashCode({value.GetHashCode():X}) Size({value.Length})";

		/// <summary>
		/// Keeps each character's first occurrence in order, e.g. "abca" gives "abc".
		/// </summary>
		public static string RemoveDuplicates(this string symbols) => new string(symbols.ToCharArray().Distinct().ToArray());
	}

}
