namespace NorveVia.UI.Core.Eka;

/// <summary>
/// Provides information about currently installed profiles
/// </summary>
public interface IInstalledProfiles
{
    /// <summary>
    /// Determines availability for the profile installation
    /// </summary>
    /// <param name="profileName">The profile name.</param>
    ProfileAvailability GetProfileAvailability(string profileName);
}
