/*
 * View model for the endpoint-product support window; it adds nothing and passes the time provider
 * and settings-saved notifier to the shared base.
 */
using NorveVia.Platform.UI.Support.ViewModel;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kes.UI.Support.ViewModel;

public sealed class KesSupportWindowViewModel: SupportWindowViewModelBase
{
    public KesSupportWindowViewModel(
        ITimesProvider timesProvider, ISettingsSavedNotifier settingsSavedNotifier)
        : base(timesProvider, settingsSavedNotifier)
    {
    }
}
