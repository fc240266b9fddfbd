using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.DoNotTrack;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;

/// <summary>
/// Open dnt view
/// </summary>
public interface IDoNotTrackViewLauncher {
    /// <summary>
    /// Show Do Not Track
    /// </summary>
    void ShowDoNotTrackSettings();

    /// <summary>
    /// Show Do Not Track advanced settings
    /// </summary>
    void ShowDoNotTrackAdvancedSettings(
        ICommitableConfigurableValue<TaskSettings> settings,
        IDefferedChangesViewModel defferedChangesViewModel);

    /// <summary>
    /// Show Do Not Track exclusions
    /// </summary>
    void ShowDoNotTrackExclusions(
        ICommitableConfigurableValue<TaskSettings> settings,
        IDefferedChangesViewModel defferedChangesViewModel);

    /// <summary>
    /// Show blocked or trusted sites
    /// </summary>
    /// <param name="type">Blocked or Trusted</param>
    void ShowDoNotTrackSites(SiteType type,
        IDefferedChangesViewModel defferedChangesViewModel);
}
