namespace NorveVia.UI.Platform.Services.ViewNavigation
{
  using System;

  /// <summary>
  /// How a view is shown in the main window. The Dont* members opt out of a step that
  /// <see cref="NavigationInMainWindowBase"/> takes by default; the others are read by the product's
  /// own navigators.
  /// </summary>
  [Flags]
  public enum ShowViewMode
  {
    None = 0,
    Default = None,
    Normal = 1 << 0,
    Activate = 1 << 1,
    ActivateMainWindow = 1 << 2,
    DontActivateMainWindow = 1 << 3,
    /// <summary>Shows the view while the main window stays behind the current foreground window.</summary>
    KeepForeground = DontActivateMainWindow,
    DoNotChangeViewBackStack = 1 << 4,
    DontCheckStartupViews = 1 << 5,
    DontCloseNotifications = 1 << 6,
    DontSendStatisticsIfViewAlreadyActivated = 1 << 7,
    KesOpenMainWindow = 1 << 8,
    Navigate = 1 << 9,
    Private = 1 << 10,
    Replace = 1 << 11,
    ShowTerminologyPrompt = 1 << 12,
  }
}
