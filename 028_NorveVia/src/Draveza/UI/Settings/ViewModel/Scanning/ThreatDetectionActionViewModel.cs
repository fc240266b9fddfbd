namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    using NorveVia.Kis.UI.Settings.Common;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Platform.Services.Settings;
    using ApplicationSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    /// <summary>
    /// The threat action choice of an on-demand scan page: the on-demand settings read and written
    /// through the file-scan protection settings accessors, which restore the original values when the
    /// choice returns to what they decode to. The choices are the file antivirus page's.
    /// </summary>
    public sealed class ThreatDetectionActionViewModel : ThreatDetectionActionViewModel<OnDemandSettings>
    {
        public ThreatDetectionActionViewModel(ISettings<OnDemandSettings> settings, ICompatibilityLayerSettings<ApplicationSettings> applicationSettings, ProductType productType)
            : base(
                settings,
                applicationSettings,
                new ThreatDetectionActionTypesProvider(
                    ThreatDetectionActionType.PromptForAction,
                    ThreatDetectionActionType.SelectActionAutomatically,
                    new[]
                    {
                        ThreatDetectionActionType.Block,
                        ThreatDetectionActionType.Disinfect,
                        ThreatDetectionActionType.DisinfectDeleteIfFailes,
                        ThreatDetectionActionType.Delete
                    }),
                new ThreatDetectionActionTypeAccessors(settings),
                productType)
        {
        }
    }
}
