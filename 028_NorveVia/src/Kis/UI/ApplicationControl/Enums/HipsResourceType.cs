namespace NorveVia.Kis.UI.ApplicationControl.Enums;

/// <summary>
/// Types of HIPS resource.
/// </summary>
public enum HipsResourceType
{
    /// <summary>
    /// Value 1 is unused; Mask covers values up to 31, so any new type must stay at or below 0x1F.
    /// </summary>
    Unknown = 0,
    File = 2,
    Reg = 3,
    Device = 4,
    Privileges = 5,
    WebService = 6,
    IPRange = 7,
    Severity = 8,
    Exclusion = 9,
    NetZone = 10,

    Mask = 0x1F,
}
