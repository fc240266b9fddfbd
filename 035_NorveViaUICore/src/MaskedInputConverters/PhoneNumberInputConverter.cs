/*
 * Phone numbers are cleaned and masked here on top of the shared base converter. Format keeps only
 * digits and '+', then rebuilds the number as one leading '+' plus at most 20 digits. Mask returns
 * null for input shorter than 5 characters and otherwise stars every character except the first
 * two and a tail of 4 or 2.
 */
#nullable enable
using System.Linq;
using System.Text;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.UI.Core.MaskedInputConverters
{
	/// <summary>
	/// Converter for phone numbers.
	/// </summary>
	public sealed class PhoneNumberInputConverter: FeatureInputConverter
	{
		private const int MinimumLength = 5;
		private const int MaximumLength = 20;
		private const int ThresholdForAdjustedMasking = 10;
		private const int LastNonMaskingCharsAmount = 4;

		/// <summary>
		/// Initializes a new instance of the <see cref="PhoneNumberInputConverter" /> class.
		/// </summary>
		public PhoneNumberInputConverter()
			: base(MinimumLength, MaximumLength)
		{
		}

		/// <inheritdoc />
		protected override bool IsAllowedChar(char c)
		{
			return char.IsDigit(c) || c == '+';
		}

		/// <inheritdoc />
		protected override string GetStringFromAllowedChars(char[] allowedChars)
		{
			var builder = new StringBuilder("+");

			// Any '+' the user typed, wherever it was, is dropped here, so the result never
			// carries more than the single prefix '+'.
			char[] chars = allowedChars
				.Where(char.IsDigit)
				.Take(MaxLength)
				.ToArray();

			chars.ForEach(c => builder.Append(c));

			return builder.ToString();
		}

		/// <inheritdoc />
		protected override void ProcessCharMasking(StringBuilder stringBuilder, string input, int i)
		{
			char currentChar = ShouldSkipMasking(input, i) ? input[i]: '*';

			stringBuilder.Append(currentChar);
		}

		private bool ShouldSkipMasking(string input, int index)
		{
			int lastNonMaskingChars = input.Length >= ThresholdForAdjustedMasking ? LastNonMaskingCharsAmount: 2;

			// For example, "+1234567" (length 8, under 10) keeps indexes 0, 1, 6 and 7 and masks
			// as "+1****67".
			return index == 0 || index == 1 || index >= input.Length - lastNonMaskingChars;
		}
	}
}
