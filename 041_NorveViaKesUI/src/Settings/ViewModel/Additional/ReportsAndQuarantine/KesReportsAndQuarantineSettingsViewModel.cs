/*
 * Specializes the reports and quarantine settings view model by deciding at construction whether
 * quarantine is offered. Every other dependency passes unchanged to the base constructor, and this
 * subclass adds only the IsQuarantineAvailable override.
 */
using System;
using NorveVia.Kes.UI.Services.StandaloneMode;
using NorveVia.Kis.UI.Settings.ViewModel.Additional.ReportsAndQuarantine;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.Platform.NativeInterop;

// ReSharper disable once CheckNamespace
namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.ReportsAndQuarantine;

public sealed class KesReportsAndQuarantineSettingsViewModel: ReportsAndQuarantineSettingsViewModel
{
    public KesReportsAndQuarantineSettingsViewModel(
        Lazy<IPlatformSettingsManager> settingsManager,
        Lazy<IReportCleanerProxy> reportCleaner,
        Lazy<IReportsAndQuarantineCleaner> reportsAndQuarantineCleaner,
        ISettingsApplier settingsApplier,
        ProductType productType,
        StandaloneModeProvider standaloneModeProvider,
        IProductFeatureProvider productFeature)
        :base(settingsManager,
            reportCleaner,
            reportsAndQuarantineCleaner,
            settingsApplier,
            productType)
    {
        var fileThreatProtectionInstalled =
            productFeature.IsProductFeatureInstalled(KesProductFeatures.FileThreatProtectionFeature);

        // Quarantine requires the file threat protection feature to be installed and the product
        // not to be standalone. If either check fails the value is false, and it never changes
        // afterwards.
        IsQuarantineAvailable = fileThreatProtectionInstalled && !standaloneModeProvider.IsStandalone;
    }
        
    public override bool IsQuarantineAvailable { get; }
}
