/*
 * Keyboard scan codes for numeric keypad and modifier keys, grouped by keypad layout rather than
 * numeric order.
 */
namespace NorveVia.UI.Platform.Services.SecureInput.Native;

public enum SiScanCode
{
    #region Numpad

    Key7 = 0x47,
    Key8 = 0x48,
    Key9 = 0x49,
    Key4 = 0x4B,
    Key5 = 0x4C,
    Key6 = 0x4D,
    Key1 = 0x4F,
    Key2 = 0x50,
    Key3 = 0x51,
    Key0 = 0x52,
    Multiply = 0x37,
    Decimal = 0x53,
    Subtract = 0x4A,
    Add = 0x4E,
    NumLock = 0x45,

    #endregion

    #region Control keys

    LeftAlt = 0x38,
    /// <summary>
    /// The 0xE0 high byte is the extended-key prefix that tells the right key from the left key
    /// sharing the same low byte.
    /// </summary>
    RightAlt = 0xE038,
    LeftShift = 0x2A,
    RightShift = 0x36,
    LeftCtrl = 0x1D,
    RightCtrl = 0xE01D,

    #endregion
}
