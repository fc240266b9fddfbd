/*
 * Backs a notification shown when license parameters change, keyed by the
 * LicenseParametersChangedEvent passed in. That value is appended to the technical id and decides
 * whether the Got it button is primary. Both commands set ShouldCloseWindow and raise its change
 * notification. GoToProfileCommand also opens license details through the view navigator.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Attributes;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel;

[UiEventStatistics]
public sealed class LicenseParametersChangedViewModel : BaseViewModel, IViewModelTechnicalIdModifier, IUiEventModifier
{
	public ICommand GotItCommand { get; }

	public ICommand GoToProfileCommand { get; }

	public bool ShouldCloseWindow { get; private set; }

	/// <summary>
	/// True for SecurityVendorLicenseChanged, MainFunctionsChanged and ParentalControlChanged, and
	/// false for any other value. For example, MainFunctionsChanged makes the if condition false
	/// and reaches the final return true.
	/// </summary>
	public bool GotItIsPrimary
	{
		get
        {
            if (ChangedEvent != LicenseParametersChangedEvent.SecurityVendorLicenseChanged 
                && ChangedEvent != LicenseParametersChangedEvent.MainFunctionsChanged)
		    {
		        return ChangedEvent == LicenseParametersChangedEvent.ParentalControlChanged;
		    }

		    return true;
		}
	}

	public LicenseParametersChangedEvent ChangedEvent { get; }

	/// <summary>
	/// Appends ChangedEvent so the technical id varies with the kind of change.
	/// </summary>
	public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
	{
		builder.AppendEnum(ChangedEvent);
	}

	void IUiEventModifier.ModifyEvent(UiEventBuilder builder)
	{
		builder.SetGroup(NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup.Notifications);
	}

	public LicenseParametersChangedViewModel(ViewNavigator viewNavigator, LicenseParametersChangedEvent changedEvent)
    {
        Guard.ArgumentIsNotNull(viewNavigator, "viewNavigator");
        ChangedEvent = changedEvent;
        GotItCommand = new DelegateCommand(delegate
        {
            ShouldCloseWindow = true;
            RaisePropertyChanged("ShouldCloseWindow");
        });
        GoToProfileCommand = new DelegateCommand(delegate
        {
            ShouldCloseWindow = true;
            RaisePropertyChanged("ShouldCloseWindow");
            viewNavigator.ShowLicenseDetails();
        });
    }
}
