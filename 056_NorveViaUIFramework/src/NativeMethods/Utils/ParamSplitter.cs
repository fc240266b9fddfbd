namespace NorveVia.UI.Framework.NativeMethods.Utils;

/// <summary>
/// Splits the WPARAM and LPARAM of window messages into their words.
/// </summary>
public static class ParamSplitter
{
    /// <summary>
    /// Gives the low and the high word of a 32-bit message parameter (as LOWORD and HIWORD do),
    /// each as a signed 16-bit value. Fails, with both words zero, when the value does not fit in
    /// 32 bits, signed or unsigned.
    /// </summary>
    public static bool TryGetHiLoWords(long value, out short loWord, out short hiWord)
    {
        if (value < int.MinValue || value > uint.MaxValue)
        {
            loWord = 0;
            hiWord = 0;
            return false;
        }

        uint dword = unchecked((uint)value);
        loWord = unchecked((short)(dword & 0xFFFF));
        hiWord = unchecked((short)(dword >> 16));
        return true;
    }
}
