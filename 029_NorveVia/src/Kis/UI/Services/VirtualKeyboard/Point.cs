namespace NorveVia.Kis.UI.Services.VirtualKeyboard
{
	/// <summary>
	/// A point in screen coordinates, as the keyboard service reports the cursor (CursorState).
	/// No caller reads its members yet.
	/// </summary>
	public struct Point
	{
	}
}
