namespace NorveVia.Ksde.UI.Services.Activation
{
	/// <summary>
	/// Describes activation artifacts that could be used for one-time activation.
	/// </summary>
	public interface IActivationArtifacts
	{
		/// <summary>
		/// Get state.
		/// </summary>
		/// <returns>State describing whether artifact is used or not.</returns>
		bool GetAreUsed();

		/// <summary>
		/// Set value.
		/// </summary>
		/// <param name="areUsed">State describing whether artifact is used or not.</param>
		void SetAreUsed(bool areUsed);
	}
}
