namespace NorveVia.Platform.NativeInterop.Enums.Hips
{
	/// <summary>
	/// Source that categorized an application added to the HIPS database (ApplicationExtension.GetCategorizationSource).
	/// </summary>
	/// <remarks>
	/// Written from its one caller, which only casts the native helper's value to it; no member is named there.
	/// </remarks>
	public enum AddAppVerdict
	{
	}
}
