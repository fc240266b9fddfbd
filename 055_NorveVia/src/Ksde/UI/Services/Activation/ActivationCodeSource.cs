namespace NorveVia.Ksde.UI.Services.Activation
{
	/// <remarks>
	/// This enumeration intentionally does not have any documentation to avoid another documentation build error.
	/// A bug for doxygen is opened in this regard https://github.com/doxygen/doxygen/issues/6704.
	/// </remarks>
	public enum ActivationCodeSource
	{
		/// <summary>
		/// Standard is the default source for codes entered by the user.
		/// </summary>
		Standard,
		PreinstalledCode,
		InheritedFromFrontlineProduct
	}
}
