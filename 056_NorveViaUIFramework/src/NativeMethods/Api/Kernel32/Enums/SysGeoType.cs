namespace NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

/// <summary>
/// SYSGEOTYPE of GetGeoInfo.
/// </summary>
public enum SysGeoType
{
    /// <summary>GEO_ISO2: the two-letter ISO 3166 country code.</summary>
    ISO3166CC = 4,
}
