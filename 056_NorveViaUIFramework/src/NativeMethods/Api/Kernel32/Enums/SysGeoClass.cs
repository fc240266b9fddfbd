namespace NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Enums;

/// <summary>
/// SYSGEOCLASS of GetUserGeoID.
/// </summary>
public enum SysGeoClass
{
    GEOCLASS_NATION = 16,

    Nation = GEOCLASS_NATION,
}
