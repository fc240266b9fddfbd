namespace NorveVia.Kis.UI.ApplicationControl.Enums;

/// <summary>
/// Determines, what actions user can perform in manual mode of Hips.
/// </summary>
public enum AutoModePolicy
{
    /// <summary>
    /// Values carry no explicit numbers, so inserting a member shifts the stored ordinal of later
    /// ones.
    /// </summary>
    AskToAllow, // Show HIPS alert.
    AskToDeny,  // Block action.
}
