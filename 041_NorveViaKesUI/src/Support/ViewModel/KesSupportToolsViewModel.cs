/*
 * Extends the shared support tools view model with a command that opens the private-data link in
 * the default browser. The command passes this type's name along with the URL.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.Models;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Kis.UI.Support.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Support.ViewModel;

public sealed class KesSupportToolsViewModel : SupportToolsViewModelBase
{
    public KesSupportToolsViewModel(
        IPlatformSettingsManager settingsManager,
        ISettingsSavedNotifier settingsSavedNotifier,
        TraceControlService traceControlService,
        ProductType productType,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
        ProductUrlProvider productUrlProvider)
        : base(settingsManager, settingsSavedNotifier, traceControlService, productType)
    {
        // Both services are checked here because the command lambda captures them; otherwise a
        // null would surface only when the command runs.
        _ = Guard.EnsureArgumentIsNotNull(openUrlInDefaultBrowser);
        _ = Guard.EnsureArgumentIsNotNull(productUrlProvider);
        CheckPrivateDataWarningCommand = new DelegateCommand(() =>
            openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.PrivateDataLink(), GetType().Name));
    }

    public DelegateCommand CheckPrivateDataWarningCommand { get; }
}
