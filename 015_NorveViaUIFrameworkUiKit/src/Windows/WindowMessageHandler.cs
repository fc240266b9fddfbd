namespace NorveVia.UI.Framework.UiKit.Windows;

/// <summary>
/// Handles one window message for a hook that <see cref="WindowHookBuilder"/> builds; setting
/// handled stops the message there.
/// </summary>
public delegate nint WindowMessageHandler(nint hwnd, nint wParam, nint lParam, ref bool handled);
