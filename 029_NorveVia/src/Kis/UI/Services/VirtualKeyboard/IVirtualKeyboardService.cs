/*
 * Declares a virtual-keyboard service and the enums it uses. Callers initialize and uninitialize
 * the service, translate key codes to names for a given layout and modifier set, send key-down and
 * key-up events, and query or toggle a mouse filter and the mouse state. Every member except
 * Uninitialize reports success as a bool.
 */
using System;

using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kis.UI.Services.VirtualKeyboard
{
	public interface IVirtualKeyboardService
	{
		bool Initialize();
		void Uninitialize();

		/// <summary>
		/// keyName and deadKey are out parameters, so the call assigns them even when it returns
		/// false.
		/// </summary>
		bool GetKeyName(KeyCode keyCode, Modificators modificators, uint keyboardLayout, out string keyName, out bool deadKey);
		/// <summary>
		/// Because keyboardLayout is passed by ref, the caller must initialize it before the call,
		/// and the implementation may overwrite it.
		/// </summary>
		bool GetKeyboardLayout(ref uint keyboardLayout);
		bool GetKeyboardModificators(ref Modificators modificators);
		bool OnKeyButtonDown(KeyCode keyCode, Modificators modificators, uint keyboardLayout, bool deadKey);
		bool OnKeyButtonUp(KeyCode keyCode, Modificators modificators, uint keyboardLayout, bool deadKey);

		bool IsMouseFilterAvailable();
		bool EnableMouseFilter();
		bool DisableMouseFilter();
		bool GetMouseState(ref MouseState mouseState);
	}

	/// <summary>
	/// The flag values combine bitwise; for example, Control | Shift is 0x06. Caps uses 0x10, which
	/// leaves 0x08 unassigned.
	/// </summary>
	[Flags]
	public enum Modificators : int
	{
		None = 0,
		Alt = 0x01,
		Control = 0x02,
		Shift = 0x04,
		Caps = 0x10
	}

	/// <summary>
	/// Button flags combine bitwise; for example, Left | Right is 0x03.
	/// </summary>
	[Flags]
	public enum MouseButton : int
	{
		None = 0,
		Left = 0x01,
		Right = 0x02,
		Middle = 0x04
	}

	public enum TouchEventType
	{
		Up,
		Down
	}

	/// <summary>
	/// Extended keys carry 0xE0 in the high byte, so RightCtrl (0xE01D) and LeftCtrl (0x1D) share
	/// the low byte 0x1D. The members are not listed in numeric order.
	/// </summary>
	public enum KeyCode
	{
		Unknown = 0,
		Key01 = 0x01, Key29 = 0x29, Key02 = 0x02, Key03 = 0x03,
		Key04 = 0x04, Key05 = 0x05, Key06 = 0x06, Key07 = 0x07, Key08 = 0x08,
		Key09 = 0x09, Key0A = 0x0A, Key0B = 0x0B, Key0C = 0x0C, Key0D = 0x0D,
		Key7D = 0x7D, Key0E = 0x0E,
		Ins = 0xE052, Hm = 0xE047, PageUp = 0xE049, KeyE035 = 0xE035, Key37 = 0x37, Key4A = 0x4A, Tab = 0x0F,
		Key10 = 0x10, Key11 = 0x11, Key12 = 0x12, Key13 = 0x13, Key14 = 0x14, Key15 = 0x15,
		Key16 = 0x16, Key17 = 0x17, Key18 = 0x18, Key19 = 0x19, Key1A = 0x1A, Key1B = 0x1B,
		Slash = 0x2B, Del = 0xE053, End = 0xE04F, PageDn = 0xE051, NumLock = 0x45, Key47 = 0x47,
		Key48 = 0x48, Key49 = 0x49, CapsLock = 0x3A,
		Key1E = 0x1E, Key1F = 0x1F, Key20 = 0x20, Key21 = 0x21, Key22 = 0x22, Key23 = 0x23,
		Key24 = 0x24, Key25 = 0x25, Key26 = 0x26, Key27 = 0x27, Key28 = 0x28, Enter = 0x1C,
		Key4B = 0x4B, Key4C = 0x4C, Key4D = 0x4D,
		LeftShift = 0x2A, RightShift = 0x36, Key56 = 0x56,
		Key2C = 0x2C, Key2D = 0x2D, Key2E = 0x2E, Key2F = 0x2F, Key30 = 0x30, Key31 = 0x31,
		Key32 = 0x32, Key33 = 0x33, Key34 = 0x34, Key35 = 0x35, Key73 = 0x73, Up = 0xE048, Key4F = 0x4F,
		Key50 = 0x50, Key51 = 0x51,
		LeftCtrl = 0x1D, RightCtrl = 0xE01D,
		LeftAlt = 0x38, RightAlt = 0xE038, Space = 0x39,
		Left = 0xE04B, Down = 0xE050, Right = 0xE04D, Key52 = 0x52, Key53 = 0x53, Key4E = 0x4E,
		KeyE01C = 0xE01C,
	}
}
