namespace NorveVia.UI.Core.UUID
{
	/// <summary>
	/// Validates a 16 bytes length.
	/// </summary>
	public sealed class LengthUuidValidator : IUuidValidator
	{
		/// <inheritdoc />
		public string ErrorMessage => "Provided byte array is not a wellformed 16th length UUID.";

		/// <inheritdoc />
		public bool IsSatisfied(byte[] uuid)
		{
			// Null counts as not satisfied rather than throwing.
			return uuid != null && uuid.Length == 16;
		}
	}
}
