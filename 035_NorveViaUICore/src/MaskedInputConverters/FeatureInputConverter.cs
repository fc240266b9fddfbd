#nullable enable
using System;
using System.Linq;
using System.Text;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.UI.Core.MaskedInputConverters
{
	/// <summary>
	/// Formats and masks input.
	/// </summary>
	public abstract class FeatureInputConverter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FeatureInputConverter" /> class.
		/// </summary>
		/// <param name="minLength">Min length of the string.</param>
		/// <param name="maxLength">Max length of the string.</param>
		protected FeatureInputConverter(int minLength, int maxLength)
		{
			MinLength = minLength;
			MaxLength = maxLength;
		}

		/// <summary>
		/// Fills input according to current converter rules.
		/// </summary>
		/// <param name="input">user input.</param>
		/// <returns>masked input.</returns>
		public string? Format(string input)
		{
			// Null stays null and empty stays empty. Input made only of forbidden characters
			// becomes an empty string.
			if (string.IsNullOrEmpty(input))
			{
				return input;
			}

			var allowedChars = RemoveForbiddenChars(input);
			if (allowedChars.IsEmpty())
			{
				return string.Empty;
			}

			return GetStringFromAllowedChars(allowedChars);
		}

		/// <summary>
		/// Masks input according to current converter rules.
		/// </summary>
		/// <param name="input">user input.</param>
		/// <returns>masked input.</returns>
		public string? Mask(string input)
		{
			// Unlike Format, Mask does not filter characters. Null input, or input shorter than
			// MinLength, yields null rather than a partly masked string.
			if (input == null || input.Length < MinLength)
			{
				return null;
			}

			var stringBuilder = new StringBuilder();

			for (int i = 0; i < input.Length; i++)
			{
				// Derived classes append to the shared builder for each index, so they may add
				// separators as well as the masked character.
				ProcessCharMasking(stringBuilder, input, i);
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Minimum length of the unmasked string.
		/// </summary>
		public int MinLength { get; }

		/// <summary>
		/// Maximum length of the formatted string.
		/// </summary>
		public int MaxLength { get; }

		/// <summary>
		/// Creates a string containing specified characters.
		/// </summary>
		/// <param name="allowedChars">The characters to append</param>
		/// <returns>String containing all specified chars.</returns>
		protected virtual string GetStringFromAllowedChars(char[] allowedChars)
		{
			var builder = new StringBuilder();
			// Allowed characters beyond MaxLength are dropped. For example, 25 digits with
			// MaxLength 19 keep the first 19.
			var charsUntilMaxLength = allowedChars.Take(MaxLength);
			charsUntilMaxLength.ForEach(c => builder.Append(c));

			return builder.ToString();
		}

		/// <summary>
		/// Process special symbols in masking processing.
		/// </summary>
		/// <param name="stringBuilder">stringBuilder that is concatenating a masked input.</param>
		/// <param name="input">user input.</param>
		/// <param name="i">current char из input.</param>
		protected abstract void ProcessCharMasking(StringBuilder stringBuilder, string input, int i);

		/// <summary>
		/// Defines if current char is forbidden by converter.
		/// </summary>
		/// <param name="c">current symbol.</param>
		/// <returns>True if the current char is not forbidden.</returns>
		protected abstract bool IsAllowedChar(char c);

		private char[] RemoveForbiddenChars(string input) => input.Where(IsAllowedChar).ToArray();
	}
}
