/*
 * Minimum search sizes stored as byte counts; Mb is 1,048,576 bytes, so Over100Mb is 104,857,600.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace;

/// <summary>
/// ulong base is needed because Over5Gb is 5 × 1,073,741,824 = 5,368,709,120 bytes, beyond uint.
/// </summary>
public enum MinimumSearchSize : ulong
{
    Over100Mb = 100 * SizeUnits.Mb,
    Over500Mb = 500 * SizeUnits.Mb,
    Over1Gb = 1 * SizeUnits.Gb,
    Over2Gb = 2 * SizeUnits.Gb,
    Over5Gb = 5 * SizeUnits.Gb,
}

internal static class SizeUnits
{
    internal const ulong Mb = 0x100000UL;
    internal const ulong Gb = 0x40000000UL;
}
