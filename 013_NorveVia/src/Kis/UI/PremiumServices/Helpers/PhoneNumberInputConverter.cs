/*
 * Normalizes and masks phone numbers. The filter lets digits and '+' through, but the built result
 * is a single "+" and then at most 20 digits, so any '+' in the input is dropped. Mask shows the
 * first two characters and the last two, or the last four once the input has 10 or more
 * characters. Everything between them becomes '*'.
 */
using System.Text;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using System.Linq;

namespace NorveVia.Kis.UI.PremiumServices.Helpers
{
	public sealed class PhoneNumberInputConverter : FeatureInputConverter
	{
		public PhoneNumberInputConverter() : base(5, 20)
		{
		}

		protected override bool IsAllowedChar(char c)
		{
			return char.IsDigit(c) || c == '+';
		}

		protected override string GetStringFromAllowedChars(char[] allowedChars)
		{
			StringBuilder builder = new StringBuilder("+");

			char[] allowedDigits = allowedChars.Where(char.IsDigit).Take(MaxLength).ToArray();
			allowedDigits.ForEach(
				c => builder.Append(c)
			);

			return builder.ToString();
		}

		protected override void ProcessCharMasking(StringBuilder stringBuilder, string input, int i)
		{
			char mappedChar = ShouldSkipMasking(input, i) ? input[i] : '*';
			stringBuilder.Append(mappedChar);
		}

		private bool ShouldSkipMasking(string input, int index)
		{
			const int NotSkippedCharsLimit = 2;
			const int NotSkippedCharsLimitMinLength = 10;

			// For "+79991234567" (length 12) the offset is 4, so indices 0–1 and 8–11 show:
			// "+7******4567". For "12345" (length 5) the offset is 2, so the result is "12*45".
			int skippingOffset = (input.Length >= NotSkippedCharsLimitMinLength) ? 4 : NotSkippedCharsLimit;

			return index < NotSkippedCharsLimit || index >= input.Length - skippingOffset;
		}
	}
}
