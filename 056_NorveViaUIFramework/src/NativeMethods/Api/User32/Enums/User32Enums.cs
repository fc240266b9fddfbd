using System;

namespace NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;

/// <summary>Modifiers of RegisterHotKey (MOD_*).</summary>
[Flags]
public enum KeyModifierFlags : uint
{
    None = 0,
    Alt = 0x0001,
    Control = 0x0002,
    Shift = 0x0004,
    Win = 0x0008,
    NoRepeat = 0x4000
}

/// <summary>Bits of the GetKeyState result.</summary>
[Flags]
public enum KeyStateFlags : ushort
{
    None = 0,
    /// <summary>The key is toggled (e.g. Caps Lock on).</summary>
    Toggled = 0x0001,
    /// <summary>The key is down.</summary>
    Pressed = 0x8000
}

/// <summary>Flags of mouse_event (MOUSEEVENTF_*).</summary>
[Flags]
public enum MouseInputFlags : uint
{
    Move = 0x0001,
    LeftDown = 0x0002,
    LeftUp = 0x0004,
    RightDown = 0x0008,
    RightUp = 0x0010,
    MiddleDown = 0x0020,
    MiddleUp = 0x0040,
    Wheel = 0x0800,
    Absolute = 0x8000
}

/// <summary>Indexes of GetSystemMetrics (SM_*).</summary>
public enum SystemMetric
{
    /// <summary>SM_CLEANBOOT: 0 normal boot, 1 safe mode, 2 safe mode with network.</summary>
    CLEANBOOT = 67,
    /// <summary>Another name of <see cref="CLEANBOOT"/>.</summary>
    SmCleanbootMode = CLEANBOOT
}

/// <summary>POINTER_INPUT_TYPE.</summary>
public enum PointerInputType : uint
{
    Pointer = 1,
    Touch = 2,
    Pen = 3,
    Mouse = 4,
    Touchpad = 5
}

/// <summary>INPUT_MESSAGE_DEVICE_TYPE.</summary>
public enum InputMessageDeviceType
{
    Unavailable = 0x00,
    Keyboard = 0x01,
    Mouse = 0x02,
    Touch = 0x04,
    Pen = 0x08,
    Touchpad = 0x10
}

/// <summary>INPUT_MESSAGE_ORIGIN_ID.</summary>
public enum InputMessageOriginId
{
    Unavailable = 0x00,
    Hardware = 0x01,
    Injected = 0x02,
    System = 0x04
}

/// <summary>Window style bits (WS_*), as GetWindowLong(GWL_STYLE) gives them.</summary>
[Flags]
public enum WindowStyleFlags : uint
{
    WS_MAXIMIZE = 0x01000000,
    WS_MINIMIZE = 0x20000000
}
