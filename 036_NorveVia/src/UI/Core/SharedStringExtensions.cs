/*
 * Extension helpers in two groups. The string helpers indent, trim, truncate, search and replace
 * text; each is a pure function, and several return null or empty input unchanged instead of
 * throwing. The Option helpers let calls on an optional reference be chained without explicit
 * HasValue checks, and they build on one another: the two-argument Chain supplies an empty Option
 * as its default, and Lift wraps each mapped value with Option.FromReference before passing it
 * through Chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core
{
    public static class SharedStringExtensions
    {
        public static string ShiftRight(this string value, int indentLevel, bool exceptFirstLine = false)
        {
            // Level 0 returns the text as is. Otherwise every Environment.NewLine is followed by
            // that many tabs, so "a" + NewLine + "b" at level 2 becomes two tabs, "a", NewLine,
            // two tabs, "b"; with exceptFirstLine the first two tabs are left out. Line breaks
            // other than Environment.NewLine are not shifted.
            if (indentLevel == 0 || string.IsNullOrEmpty(value))
            {
                return value;
            }

            var tabString = new string('\t', indentLevel);

            return $"{(exceptFirstLine ? string.Empty : tabString)}{value.Replace(Environment.NewLine, $"{Environment.NewLine}{tabString}")}";
        }

        public static string TrimEnd(this string value, string trimString)
        {
            // Removes only one ordinal match, so "a.txt.txt" trimmed by ".txt" gives "a.txt".
            return string.IsNullOrEmpty(value) ? value : value.EndsWith(trimString, StringComparison.Ordinal) ? value.Substring(0, value.Length - trimString.Length) : value;
        }

        public static string TrimStart(this string value, string trimString)
        {
            // Mirrors TrimEnd at the start of the string, removing one ordinal match.
            return string.IsNullOrEmpty(value) ? value : value.StartsWith(trimString, StringComparison.Ordinal) ? value.Substring(trimString.Length) : value;
        }

        public static bool IsIgnoreCaseEquals(this string a, string b)
        {
            // Two nulls compare equal, while a null and a non-null do not.
            return string.Equals(a, b, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool ContainsIgnoreCase(this IEnumerable<string> stringCollection, string b)
        {
            // Null items are allowed, because IsIgnoreCaseEquals ends in the static string.Equals;
            // the collection itself must not be null for Any.
            return stringCollection.Any(a => a.IsIgnoreCaseEquals(b));
        }

        public static string FirstCharToUpper(this string str)
        {
            // Only the first char is upper-cased with invariant rules and the rest is kept, so
            // "abc" gives "Abc".
            return string.IsNullOrEmpty(str) 
                ? str 
                : str.Length == 1 
                    ? str[0].ToString().ToUpperInvariant()
                    : str[0].ToString().ToUpperInvariant() + str.Substring(1);
        }

        public static string RightmostAfter(this string str, char ch)
        {
            var anyOf = new[] { ch };

            // Wraps the single char in an array so that the search logic lives only in
            // RightmostAfterAny.
            return str.RightmostAfterAny(anyOf);
        }

        public static string RightmostAfterAny(this string str, char[] anyOf)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            // Returns the text after the last occurrence of any listed char, so "a/b.c" with '/'
            // and '.' gives "c". A match in the last position gives an empty string, and no match
            // returns the whole string.
            var lastIndexOf = str.LastIndexOfAny(anyOf);

            if (lastIndexOf == -1)
            {
                return str;
            }

            var next = lastIndexOf + 1;

            return next == str.Length
                ? string.Empty
                : str.Substring(next);
        }

        /// <summary>
        /// Gets the postfix of the string, where the postfix 
        /// consists of all chars from anyOf array that are at 
        /// the end (tail) of the string and appear as subsequence 
        /// (in any order) in the array.
        /// </summary>
        public static string PostfixOfAny(this string str, char[] anyOf)
        {
            if (str == null || anyOf == null)
            {
                return null;
            }

            // Scans back from the last char while it is in anyOf. For "ab!?" with '!' and '?', the
            // scan stops at 'b', position becomes 2, and "!?" is returned.
            var position = str.Length - 1;

            while (position >= 0 && anyOf.Contains(str[position]))
            {
                position--;
            }

            position++;

            // When nothing trails, including for an empty string, the result is null rather than
            // an empty string.
            if (position < str.Length)
            {
                return str.Substring(position);
            }

            return null;
        }

        public static string GetTruncatedString(this string source, int limit, TruncatedInfo truncatedInfo = TruncatedInfo.Ellipses)
        {
            if (string.IsNullOrEmpty(source))
            {
                return source;
            }

            // The result keeps limit chars plus the appendix. For example, "abcdefgh" with limit
            // 5 gives "abcde..." or "abcde...(3 symbols)". A negative limit throws once truncation
            // happens.
            var diff = source.Length - limit;

            if (diff > 0)
            {
                string appendix;

                switch (truncatedInfo)
                {
                    case TruncatedInfo.Ellipses:
                        {
                            appendix = "...";
                            break;
                        }
                    case TruncatedInfo.EllipsesWithTrimmedSymbols:
                        {
                            appendix = $"...({diff} symbols)";
                            break;
                        }
                    default:
                        // An unknown option throws only when truncation is needed, because shorter
                        // strings return before this switch.
                        throw new UnexpectedValueException(truncatedInfo, null, nameof(truncatedInfo));
                }

                return source.Substring(0, limit) + appendix;
            }
            return source;
        }

        public static string GetTruncatedStringFromBeginning(this string source, int limit, TruncatedInfo truncatedInfo = TruncatedInfo.Ellipses)
        {
            if (string.IsNullOrEmpty(source))
            {
                return source;
            }

            // Keeps the last limit chars and puts the appendix in front, so "abcdefgh" with limit
            // 5 gives "...defgh" or "(3 symbols)...defgh".
            var diff = source.Length - limit;

            if (diff > 0)
            {
                string appendix;

                switch (truncatedInfo)
                {
                    case TruncatedInfo.Ellipses:
                    {
                        appendix = "...";
                        break;
                    }
                    case TruncatedInfo.EllipsesWithTrimmedSymbols:
                    {
                        appendix = $"({diff} symbols)...";
                        break;
                    }
                    default:
                        throw new UnexpectedValueException(truncatedInfo, null, nameof(truncatedInfo));
                }

                return appendix + source.Substring(source.Length-limit);
            }
            return source;
        }

        public static string ReplaceFirst(this string subject, string oldValue, string newValue)
        {
            // Uses an ordinal case-insensitive match by default, so replacing "AB" in "xabab" with
            // "-" gives "x-ab".
            return subject.ReplaceFirst(oldValue, newValue, StringComparison.OrdinalIgnoreCase);
        }

        public static string ReplaceFirst(this string subject, string oldValue, string newValue, StringComparison stringComparison)
        {
            // A null argument returns subject unchanged instead of throwing.
            if (subject == null || oldValue == null || newValue == null)
            {
                return subject;
            }

            // An empty oldValue is found at index 0, so newValue is then put in front of subject.
            var index = subject.IndexOf(oldValue, stringComparison);

            return index < 0
                ? subject
                : subject.Substring(0, index) + newValue + subject.Substring(index + oldValue.Length);
        }

		public static string ToSensitiveTracesRepresentation(this string value)
		{
			// Writes only the hash code in hex and the length, so the text itself never appears;
			// null gives "<NULL>".
			return value == null ? "<NULL>" : $"HashCode({value.GetHashCode():X}) Size({value.Length})";
		}

		/// <summary>
		/// Keeps one of each distinct char.
		/// </summary>
		public static string RemoveDuplicates(this string symbols) => new string(symbols.ToCharArray().Distinct().ToArray());
	}

	public static class OptionExtensions
	{
		public static Option<TOutput> Chain<TInput, TOutput>(
			this Option<TInput> input, 
			Func<TInput, Option<TOutput>> outputFunc,
			Func<Option<TOutput>> defaultValueFunc)
			where TInput : class 
			where TOutput : class
		{
			Guard.ArgumentIsNotNull(input, null, nameof(input));
			Guard.ArgumentIsNotNull(outputFunc, null, nameof(outputFunc));
			Guard.ArgumentIsNotNull(defaultValueFunc, null, nameof(defaultValueFunc));

			// Exactly one of the two functions runs, chosen by HasValue, so the default is built
			// only when the input is empty.
			return input.HasValue ? outputFunc(input.Value) : defaultValueFunc();
		}

		public static Option<TOutput> Chain<TInput, TOutput>(this Option<TInput> input, Func<TInput, Option<TOutput>> outputFunc)
			where TInput : class
			where TOutput : class
		{
			Guard.ArgumentIsNotNull(outputFunc, null, nameof(outputFunc));
			Guard.ArgumentIsNotNull(input, null, nameof(input));
			
			// Passing Option.None<TOutput> as the default makes an empty input give an empty
			// output.
			return Chain(input, outputFunc, Option.None<TOutput>);
		}

		public static Option<TOutput> Lift<TInput, TOutput>(this Option<TInput> input, Func<TInput, TOutput> outputFunc)
			where TInput : class 
			where TOutput : class
		{
			Guard.ArgumentIsNotNull(outputFunc, null, nameof(outputFunc));
			Guard.ArgumentIsNotNull(input, null, nameof(input));

			// Turns a plain mapping into a Chain step by wrapping its result with
			// Option.FromReference; an empty input skips outputFunc.
			return Chain(input, inputValue => Option.FromReference(outputFunc(inputValue)));
		}

		public static TOutput? LiftToNullable<TInput, TOutput>(this Option<TInput> input, Func<TInput, TOutput> outputFunc)
			where TInput : class
			where TOutput : struct
		{
			Guard.ArgumentIsNotNull(outputFunc, null, nameof(outputFunc));
			Guard.ArgumentIsNotNull(input, null, nameof(input));

			// For value-type results, an empty input gives a null Nullable instead of an Option.
			return input.HasValue ? outputFunc(input.Value) : (TOutput?) null;
		}

		/// <summary>
		/// The factory runs only when the option is empty, and the parameterless overload below
		/// uses new T() as the factory.
		/// </summary>
		public static T UnwrapOrCreate<T>(this Option<T> option, Func<T> factory) where T : class =>
			option.HasValue ? option.Value : factory();

		public static T UnwrapOrCreate<T>(this Option<T> option) where T : class, new() => 
			option.UnwrapOrCreate(() => new T());
		
		/// <summary>
		/// An empty option gives null.
		/// </summary>
		public static T Unwrap<T>(this Option<T> option) where T : class => option.HasValue ? option.Value : null;

		public static string GetStringOrEmpty(this Option<string> source) => source.HasValue
			? source.Value
			: string.Empty;

		public static Option<TInput> If<TInput>(this Option<TInput> o, Predicate<TInput> condition) 
			where TInput : class
		{
			Guard.ArgumentIsNotNull(condition, null, nameof(condition));

			// An empty option is returned as is without calling condition, and a filled one is
			// kept only when condition holds.
			if (!o.HasValue) return o;
			return condition(o.Value) ? o : Option.None<TInput>();
		}

		public static Option<TInput> Do<TInput>(this Option<TInput> o, Action<TInput> action) 
			where TInput : class
		{
			Guard.ArgumentIsNotNull(action, null, nameof(action));

			// Do and Otherwise return the same option so calls can be chained;
			// o.Do(use).Otherwise(report) runs exactly one of the two actions.
			if (o.HasValue) action(o.Value);
			return o;
		}

		public static Option<TInput> Otherwise<TInput>(this Option<TInput> o, Action action) 
			where TInput : class
		{
			Guard.ArgumentIsNotNull(action, null, nameof(action));

			if (!o.HasValue) action();
			return o;
		}

		public static Option<T> Optional<T>(this T t) where T : class => Option.FromReference(t);

		/// <summary>
		/// A failed as-cast gives null before wrapping, so a wrong type and a null input are
		/// treated the same.
		/// </summary>
		public static Option<T> As<T>(this object t) where T : class => (t as T).Optional();
	}
}
