namespace NorveVia.UI.Core.Eka;
/// <summary>
/// Profile availability
/// </summary>
public enum ProfileAvailability
{
    /// <summary>
    /// Unknown
    /// </summary>
    Unknown,
    /// <summary>
    /// Available, can be installed correctly
    /// </summary>
    Available,
    /// <summary>
    /// Custom profiles are supported, but this profile name is already reserved
    /// </summary>
    CustomProfile,
    /// <summary>
    /// Not available, cannot be installed
    /// </summary>
    NotAvailable
}
