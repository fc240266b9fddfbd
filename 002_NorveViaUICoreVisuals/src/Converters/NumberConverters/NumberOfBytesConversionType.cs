namespace NorveVia.UI.Core.Visuals.Converters.NumberConverters;

/// <summary>
/// Represents enum for NumberOfbytesConverter
/// </summary>
public enum NumberOfBytesConversionType
{
    /// <summary>
    /// Selects which part of the formatted byte count is returned.
    /// </summary>
    NumberAndUnits,
    NumberOnly,
    UnitsOnly
}
