namespace NorveVia.UI.Framework.NativeMethods.Common;

/// <summary>
/// Window messages (WM_*) that window hooks handle.
/// </summary>
public enum WindowMessage
{
    WM_WINDOWPOSCHANGED = 0x0047,
    WM_MOUSEWHEEL = 0x020A,
    WM_MOUSEHWHEEL = 0x020E,
    WM_POINTERWHEEL = 0x024E,
    WM_POINTERHWHEEL = 0x024F,

    /// <summary>WM_HOTKEY: a hot key registered with RegisterHotKey was pressed.</summary>
    HOT_KEY = 0x0312,
}
