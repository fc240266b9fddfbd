#nullable enable
using System.Text;

namespace NorveVia.UI.Core.MaskedInputConverters
{
	/// <summary>
	/// Converter for bank card number.
	/// </summary>
	public sealed class BankCardInputConverter: FeatureInputConverter
	{
		private const int MinimumLength = 8;
		private const int MaximumLength = 19;
		private const int LastNonMaskingCharsAmount = 4;
		/// <summary>
		/// A space goes before every fourth digit except the first. For example, 16 digits give
		/// four groups: **** **** **** 1234.
		/// </summary>
		private const int SpacePosition = 4;

		/// <summary>
		/// Initializes a new instance of the <see cref="BankCardInputConverter" /> class.
		/// </summary>
		public BankCardInputConverter()
			: base(MinimumLength, MaximumLength)
		{
		}

		/// <inheritdoc />
		protected override bool IsAllowedChar(char c)
		{
			return char.IsDigit(c);
		}

		/// <inheritdoc />
		protected override void ProcessCharMasking(StringBuilder stringBuilder, string input, int i)
		{
			// Append space every 4 chars.
			if (i != 0 && i % SpacePosition == 0)
			{
				stringBuilder.Append(' ');
			}

			char currentChar = ShouldSkipMasking(input, i) ? input[i]: '*';

			stringBuilder.Append(currentChar);
		}
		private bool ShouldSkipMasking(string input, int index)
		{
			// Only the last four characters stay visible. For an 8-digit input, indices 4 to 7 are
			// shown.
			return index >= input.Length - LastNonMaskingCharsAmount;
		}
	}
}
