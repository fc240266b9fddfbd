#nullable enable
using System.Text;

namespace NorveVia.UI.Core.MaskedInputConverters
{
	/// <summary>
	/// Converter for email.
	/// </summary>
	public sealed class EmailInputConverter: FeatureInputConverter
	{
		private const int MinimumLength = 5;
		private const int MaximumLength = int.MaxValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="EmailInputConverter" /> class.
		/// </summary>
		public EmailInputConverter()
			: base(MinimumLength, MaximumLength)
		{
		}

		/// <inheritdoc />
		protected override bool IsAllowedChar(char c) => true;

		/// <inheritdoc />
		protected override void ProcessCharMasking(StringBuilder stringBuilder, string input, int i)
		{
			// Every character is allowed and none is masked. Mask only enforces the five-character
			// minimum, and MaxLength imposes no practical limit.
			stringBuilder.Append(input[i]);
		}
	}
}
