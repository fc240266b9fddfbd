namespace NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct
{
	/// <summary>
	/// A product's installation state, as the compatible base product events report it. No file names its
	/// members or the native numbering: callers only pass it on.
	/// </summary>
	public enum State : uint
	{
	}
}
