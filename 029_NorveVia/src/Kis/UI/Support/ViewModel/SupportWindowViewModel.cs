/*
 * Concrete support-window view model that adds nothing and passes the times provider and
 * settings-saved notifier straight to its base.
 */
using NorveVia.Platform.UI.Support.ViewModel;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Support.ViewModel
{
	public sealed class SupportWindowViewModel : SupportWindowViewModelBase
    {
        public SupportWindowViewModel(ITimesProvider timesProvider, ISettingsSavedNotifier settingsSavedNotifier)
			: base(timesProvider, settingsSavedNotifier)
		{
		}
	}
}
