namespace NorveVia.Platform.BL.Contracts.SingleSignOn;

/// <summary>
/// Partner sign-on types.
/// </summary>
public enum PartnerSignOnType
{
    /// <summary>
    /// Default value of the enum; partner sign-on is off.
    /// </summary>
    None,

    Passive,

    Active
}
