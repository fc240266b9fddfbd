namespace NorveVia.Kis.UI.Services.VirtualKeyboard
{
	/// <summary>
	/// The keyboard family a layout belongs to (VirtualKeyboardState maps the layout's language to it).
	/// </summary>
	public enum KeyboardType
	{
		Unknown,
		German,
		French,
		Japanese
	}
}
