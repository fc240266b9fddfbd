namespace NorveVia.Platform.NativeInterop.Enums.ParentalControl;

public enum StatisticsQuant
{
    /// <summary>
    /// Default is an alias of Hour, so it equals 1. C# allows the forward reference, and ToString
    /// on 1 may return either name.
    /// </summary>
    Default = Hour,

    Hour = 1,
    Day = 2,
    Month = 3
}
