namespace NorveVia.Platform.NativeInterop.Bl;
using System;

/// <summary>
/// Bit flags; Other uses bit 15, leaving room for more specific windows below it.
/// </summary>
[Flags]
public enum UiActiveWindows
{
	None = 0,
	Dashboard = 1,
	NotificationCenter = 2,
	Other = 0x8000,
	// The main window is shown, whatever page it holds (KesUiStateProvider); no value given: the next free bit.
	MAIN_WINDOW = 4
}
