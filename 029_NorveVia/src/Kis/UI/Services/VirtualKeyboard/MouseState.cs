namespace NorveVia.Kis.UI.Services.VirtualKeyboard
{
	/// <summary>
	/// The mouse state the keyboard service reports (IVirtualKeyboardService.GetMouseState). No caller
	/// that builds reads its members yet.
	/// </summary>
	public struct MouseState
	{
	}
}
