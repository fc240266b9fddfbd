namespace NorveVia.Kis.UI.Services.ViewNavigation;

/// <summary>
/// Options of the view navigation.
/// </summary>
public interface INavigationOptionsProvider
{
    bool CloseWindowsOnSwitchProtectionInLimitedState { get; }
}
