using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using ICompatibilityLayerSettingsManager = NorveVia.UI.Platform.Services.Settings.CompatibilityLayer.ICompatibilityLayerSettingsManager;
using KscExclusions = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;

namespace NorveVia.Kis.UI.Services.Settings.TrustedApplications;

/// <summary>
/// The trusted applications of the exclusions settings, read through the compatibility layer, as
/// presenter items. Changed is raised when the exclusions settings change.
/// </summary>
public sealed class TrustedApplicationsSettings
{
    private readonly ICompatibilityLayerSettings<KscExclusions.Settings> _exclusionsSettings;
    private readonly Func<IApplicationInfoProvider> _applicationInfoProvider;

    public TrustedApplicationsSettings(
        ISettingsManagerStatisticsService statistics,
        ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
        Lazy<ISettingsSavedNotifier> settingsSavedNotifier,
        Func<IApplicationInfoProvider> applicationInfoProvider)
    {
        _applicationInfoProvider = Guard.EnsureArgumentIsNotNull(applicationInfoProvider);
        _exclusionsSettings = new UnenablableCompatibilityLayerSettings<KscExclusions.Settings>(
            SettingsKind.TrustedApplicationsSettings,
            statistics,
            compatibilityLayerSettingsManager,
            CompatibleSettingsId.Exclusions,
            settingsSavedNotifier);
        _exclusionsSettings.Changed += (sender, args) => Changed(this, EventArgs.Empty);
    }

    public event EventHandler Changed = delegate { };

    /// <summary>
    /// False when a policy locks the local trusted applications, as the threats and exclusions
    /// settings page reads the same flag.
    /// </summary>
    public bool CanChangeAnything
    {
        get
        {
            var allowUseLocalTrustedApps = _exclusionsSettings.GetSettings().ScanExclusionsAndTrustedZone.AllowUseLocalTrustedApps;
            return !allowUseLocalTrustedApps.Mandatory || allowUseLocalTrustedApps.Value;
        }
    }

    /// <summary>
    /// A new list of items on each read, in the order of the settings.
    /// </summary>
    public IReadOnlyList<TrustedApplication> TrustedApplications =>
        _exclusionsSettings.GetSettings().ScanExclusionsAndTrustedZone.TrustedApplications.Value
            .GetTrustedApplications(_applicationInfoProvider());

    /// <summary>
    /// The item of the application with the given path (compared ignoring case) and id, if any.
    /// </summary>
    public Option<TrustedApplication> TryGetTrustedApplication(string applicationPath, ulong id) =>
        Option.FromReference(TrustedApplications.FirstOrDefault(application =>
            application.Id == id && string.Equals(application.ApplicationPath, applicationPath, StringComparison.OrdinalIgnoreCase)));
}
