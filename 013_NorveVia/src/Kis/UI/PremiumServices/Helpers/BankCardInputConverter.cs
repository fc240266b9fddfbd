/*
 * Filters and masks bank card numbers. Format keeps only digits and cuts them to 19. Mask needs at
 * least 8 characters, puts a space before every fourth character and replaces all but the last
 * four with '*'. For example, "1234567890123456" masks to "**** **** **** 3456".
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.Kis.UI.PremiumServices.Helpers
{
	public sealed class BankCardInputConverter: FeatureInputConverter
	{
		public BankCardInputConverter() : base(8, 19)
		{
		}

		protected override bool IsAllowedChar(char c)
		{
			return char.IsDigit(c);
		}

		protected override string GetStringFromAllowedChars(char[] allowedChars)
		{
			StringBuilder builder = new StringBuilder();
			IEnumerable<char> filteredChars = allowedChars.Take(MaxLength);
			filteredChars.ForEach(c => builder.Append(c));
			return builder.ToString();
		}

		protected override void ProcessCharMasking(StringBuilder stringBuilder, string input, int i)
		{
			// The index counts input characters, not output ones, so spaces fall before indices 4,
			// 8, 12 and so on, whatever is masked. Mask does not call Format, so any spaces
			// already in its input are masked like other characters.
			if (i != 0 && i % SpacePosition == 0)
			{
				stringBuilder.Append(' ');
			}

			char maskedChar = ShouldSkipMasking(input, i) ? input[i] : '*';

			stringBuilder.Append(maskedChar);
		}

		private bool ShouldSkipMasking(string input, int index)
		{
			return index >= input.Length - LastNonMaskingCharsAmount;
		}

		private const int LastNonMaskingCharsAmount = 4;
		private const int SpacePosition = 4;
	}
}
