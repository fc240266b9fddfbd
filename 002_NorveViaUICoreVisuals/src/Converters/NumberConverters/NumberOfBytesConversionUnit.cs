namespace NorveVia.UI.Core.Visuals.Converters.NumberConverters;

/// <summary>
/// Represents enum for NumberOfbytesConverter
/// </summary>
public enum NumberOfBytesConversionUnit
{
    /// <summary>
    /// Derived from value (1024 -> Kb, 1,048,576 -> Mb etc.)
    /// </summary>
    Auto,

    /// <summary>
    /// 1 bytes
    /// </summary>
    Byte,

    /// <summary>
    /// 1 Kb (1024 bytes)
    /// </summary>
    KiloByte,

    /// <summary>
    /// 1 Mb (1024 Kb (1048576 bytes)
    /// </summary>
    MegaByte,

    /// <summary>
    /// 1 Gb (1024 Mb)
    /// </summary>
    GigaByte,

    /// <summary>
    /// 1 Tb (1024 Gb)
    /// </summary>
    TeraByte
}
