/*
 * Backs a notification shown when a license is activated from infrastructure. Both commands set
 * ShouldCloseWindow and raise its change notification so the bound view can close.
 * GoToProfileCommand then asks the view navigator to show license details.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Attributes;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel;

[UiEventStatistics]
public sealed class LicenseActivatedFromInfraNotificationViewModel : BaseViewModel, IUiEventModifier
{
	public bool ShouldCloseWindow { get; private set; }

	public ICommand GotItCommand { get; }

	public ICommand GoToProfileCommand { get; }

	/// <summary>
	/// Places this view model's UI statistics events in the Notifications group.
	/// </summary>
	void IUiEventModifier.ModifyEvent(UiEventBuilder builder)
	{
		builder.SetGroup(NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup.Notifications);
	}

	public LicenseActivatedFromInfraNotificationViewModel(ViewNavigator viewNavigator)
    {
        Guard.ArgumentIsNotNull(viewNavigator, "viewNavigator");
        GotItCommand = new DelegateCommand(delegate
        {
            ShouldCloseWindow = true;
            RaisePropertyChanged("ShouldCloseWindow");
        });
        GoToProfileCommand = new DelegateCommand(delegate
        {
            ShouldCloseWindow = true;
            RaisePropertyChanged("ShouldCloseWindow");
            // Navigation runs after the close flag is raised, so the window is already flagged to
            // close when license details open.
            viewNavigator.ShowLicenseDetails();
        });
    }
}
