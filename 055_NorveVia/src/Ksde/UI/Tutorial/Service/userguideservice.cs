/*
 * Decides whether the FRW and the tutorial should be shown. Each getter combines a stored user
 * flag with live conditions: the rebranding disable switch, whether a TFU window is open, and, for
 * FRW only, bundle support. The flags are read from UserSettingsStorage once, at construction, and
 * cached. Setters update the cache and write storage only when the value changes. A setter stores
 * just the raw flag, so reading a property back after setting it to true can still return false.
 */
namespace NorveVia.Ksde.UI.Tutorial.Service;

using Rebranding;
using Services;
using Services.Bundle;
using TfuAgreements.View;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;

public class UserGuideService
{
    /// <summary>
    /// Cached stored flags; the getters read these, not storage.
    /// </summary>
    private bool _shouldShowTutorial;
    private bool _shouldShowFrw;

    private readonly UserSettingsStorage _userSettingsStorage;
    private readonly IRebrandingParameters _rebrandingParameters;
    private readonly VisibleWindows _visibleWindows;
    private readonly IBundleService _bundleService;

    public UserGuideService(
        UserSettingsStorage userSettingsStorage,
        IRebrandingParameters rebrandingParameters,
        VisibleWindows visibleWindows,
        IBundleService bundleService)
    {
        _userSettingsStorage = userSettingsStorage.EnsureArgumentIsNotNull();
        _rebrandingParameters = rebrandingParameters.EnsureArgumentIsNotNull();
        _visibleWindows = visibleWindows.EnsureArgumentIsNotNull();
        _bundleService = bundleService.EnsureArgumentIsNotNull();

        // Read only here, so changes made to storage elsewhere afterwards are not seen.
        _shouldShowFrw =  _userSettingsStorage.ShowFrw;
        _shouldShowTutorial = _userSettingsStorage.ShowTutorial;
    }

    public bool ShouldShowFrw
    {
        // Example: a stored true with the tutorial disabled by rebranding reads as false, whatever
        // the TFU windows and bundle support are.
        get => _shouldShowFrw &&
               !_rebrandingParameters.ShouldDisableTutorial &&
               !IsTfuVisible() &&
               _bundleService.IsLightFrwSupported;
        set => SetShouldShowFrw(value);
    }

    public bool ShouldShowTutorial
    {
        get => _shouldShowTutorial && !_rebrandingParameters.ShouldDisableTutorial && !IsTfuVisible();
        set => SetShouldShowTutorial(value);
    }

    private void SetShouldShowFrw(bool value)
    {
        if (_shouldShowFrw == value)
        {
            return;
        }

        // The chained assignment updates the stored setting and the cache to the same value.
        _userSettingsStorage.ShowFrw = _shouldShowFrw = value;
    }

    private void SetShouldShowTutorial(bool value)
    {
        if (_shouldShowTutorial == value)
        {
            return;
        }

        _userSettingsStorage.ShowTutorial = _shouldShowTutorial = value;
    }

    /// <summary>
    /// Either of the two windows being open is enough to hide both guides.
    /// </summary>
    private bool IsTfuVisible()
    {
        return _visibleWindows.FindWindow<TfuWelcomeMessage>() != null ||
               _visibleWindows.FindWindow<TfuAgreementsWindow>() != null;
    }
}
