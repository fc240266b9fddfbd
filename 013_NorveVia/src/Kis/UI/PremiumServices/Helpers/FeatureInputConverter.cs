/*
 * Base for the input converters. Format drops every character the subclass rejects and lets the
 * subclass build the result from the rest. Mask sends each character in turn to the subclass's
 * per-character step, which writes into one shared builder. MinLength limits Mask, while
 * subclasses use MaxLength to cut Format output.
 */
using System.Linq;
using System.Text;
using NorveVia.UI.Framework.Extensions.Collections;

namespace NorveVia.Kis.UI.PremiumServices.Helpers
{
	public abstract class FeatureInputConverter
	{
		protected FeatureInputConverter(int minLength, int maxLength)
		{
			MinLength = minLength;
			MaxLength = maxLength;
		}

		public string Format(string input)
		{
			// Null stays null and "" stays "", so callers can get null back from Format.
			if (string.IsNullOrEmpty(input))
			{
				return input;
			}

			char[] allowedChars = RemoveForbiddenChars(input);

			// Input with no allowed characters gives "" before the subclass is called. For
			// example, "abc" gives "" even for the phone converter, which would otherwise start
			// its result with "+".
			if (allowedChars.IsEmpty())
			{
				return string.Empty;
			}

			return GetStringFromAllowedChars(allowedChars);
		}

		protected abstract void ProcessCharMasking(StringBuilder stringBuilder, string input, int i);

		public string Mask(string input)
		{
			// Too short or null input gives null, not an empty string.
			if (input == null || input.Length < MinLength)
			{
				return null;
			}

			StringBuilder stringBuilder = new StringBuilder();

			for (int i = 0; i < input.Length; i++)
			{
				ProcessCharMasking(stringBuilder, input, i);
			}
			return stringBuilder.ToString();
		}

		public int MinLength { get; }
		public int MaxLength { get; }

		private char[] RemoveForbiddenChars(string input) => input.Where(IsAllowedChar).ToArray();

		protected abstract bool IsAllowedChar(char c);

		protected abstract string GetStringFromAllowedChars(char[] allowedChars);
	}
}
