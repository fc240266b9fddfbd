/*
 * Masks an activation code for display by keeping each dash-separated group's first character,
 * e.g. ABCDE-FGHIJ becomes AXXXX-FXXXX.
 */
namespace NorveVia.UI.Core.Services.Activation
{
	using System;
	using System.Linq;

	public static class ActivationCodeExtension
	{
		public static string GetMaskedActivationCode(this string code)
		{
			if (string.IsNullOrWhiteSpace(code)) { return "invalid code"; }

			var tokens = code.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
			// Any group that is not exactly five characters yields an empty string.
			if (tokens.Any(part => part.Length != 5)) return string.Empty;

			return string.Join("-", tokens.Select(part => $"{part[0]}XXXX"));
		}
	}
}
