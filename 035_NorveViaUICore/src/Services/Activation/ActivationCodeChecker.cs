/*
 * Accepts an activation code by length alone: exactly 23 characters, after the guard rejects null.
 */
namespace NorveVia.UI.Core.Services.Activation
{
	using NorveVia.UI.Framework.Guards;

	public static class ActivationCodeChecker
	{
		private const int CodeLength = 23; //XXXXX-XXXXX-XXXXX-XXXXX

		public static bool IsCodeLengthValid(string activationCode)
		{
			Guard.ArgumentIsNotNull(activationCode);

			return activationCode.Length == CodeLength;
		}
	}
}
