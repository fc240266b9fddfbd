/*
 * Support window view model for this product. It adds nothing of its own and passes the times
 * provider and settings-saved notifier straight to SupportWindowViewModelBase.
 */
namespace NorveVia.Kart.UI.Support.ViewModel
{
    using NorveVia.Platform.UI.Support.ViewModel;
    using NorveVia.UI.Core.Times;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Settings;

    public sealed class SupportWindowViewModel : SupportWindowViewModelBase
    {
        public SupportWindowViewModel(ITimesProvider timesProvider, ISettingsSavedNotifier settingsSavedNotifier)
          : base(timesProvider, settingsSavedNotifier)
        {
        }
    }
}
