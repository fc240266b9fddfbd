namespace NorveVia.Kis.UI.ApplicationControl.Enums;

/// <summary>
/// Type of HIPS rule.
/// </summary>
public enum HipsRuleType
{
    /// <summary>
    /// Numbering starts at 1, so a zero value matches no rule type.
    /// </summary>
    GlobalDeny = 1,
    LocalAllow = 2,
    LocalDeny = 3,
    Packet = 4,
    ApplicationSeverity = 5,
    Exclusions = 6,
    Firewall = 7,
}
