namespace NorveVia.UI.Core.Drawing;

/// <summary>
/// Icon size codes with uint values. Jumbo is 4, not 3, so do not assume the values run in
/// sequence.
/// </summary>
public enum NativeIconSize : uint
{
    /// <summary>
    /// Large (32x32)
    /// </summary>
    Large       = 0x00000000,

    /// <summary>
    /// Small (16x16)
    /// </summary>
    Small       = 0x00000001,

    /// <summary>
    /// ExtraLarge (48x48)
    /// </summary>
    ExtraLarge  = 0x00000002,

    /// <summary>
    /// Jumbo (256x256)
    /// </summary>
    Jumbo       = 0x00000004,
}
