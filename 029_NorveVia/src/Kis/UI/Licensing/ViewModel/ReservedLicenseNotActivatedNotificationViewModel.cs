/*
 * Backs a notification with two commands, each of which sets ShouldCloseWindow to true. Setting
 * that property is what records the user's choice: the callback passed to SetProperty calls
 * SetManualActivationRequired only if the flag is still set. The next-time path leaves the flag
 * set, so manual activation is marked required. The switch path clears the flag first and then
 * opens the activate-by-code wizard.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
namespace NorveVia.Kis.UI.Licensing.ViewModel;

[UiEventStatistics]
public sealed class ReservedLicenseNotActivatedNotificationViewModel : BaseViewModel, IUiEventModifier
{
    private bool _shouldCloseWindow;
    private readonly IReservedPortalLicenseActivation _reservedPortalLicenseActivation;
    /// <summary>
    /// Starts true, and only SwitchCommand clears it.
    /// </summary>
    private bool _shouldSetManualActivationRequired = true;
    
    public ReservedLicenseNotActivatedNotificationViewModel(ViewNavigator viewNavigator, IReservedPortalLicenseActivation reservedPortalLicenseActivation)
    {
        Guard.ArgumentIsNotNull(viewNavigator);
        _reservedPortalLicenseActivation = reservedPortalLicenseActivation.EnsureArgumentIsNotNull();
        SwitchCommand = new DelegateCommand(delegate
        {
            // This must run before ShouldCloseWindow is set, because the setter's callback reads
            // the flag; in the reverse order, switching would also mark manual activation
            // required.
            _shouldSetManualActivationRequired = false;
            ShouldCloseWindow = true;
            viewNavigator.ShowActivationScenarioWizard(ActivationScenarioType.ActivateByCode, EmptyPurchaseScenario.Instance);
        });
        NextTimeCommand = new DelegateCommand(delegate
        {
            ShouldCloseWindow = true;
        });
    }

    public bool ShouldCloseWindow
    {
        get
        {
            return _shouldCloseWindow;
        }
        private set
        {
            SetProperty(ref _shouldCloseWindow, value, delegate(bool _, bool newValue)
            {
                // Only a true value counts, so setting the property back to false never calls the
                // activation service.
                if (newValue && _shouldSetManualActivationRequired)
                {
                    _reservedPortalLicenseActivation.SetManualActivationRequired();
                }
            });
        }
    }

    public ICommand SwitchCommand { get; }
    public ICommand NextTimeCommand { get; }

    /// <summary>
    /// Puts events built for this view model into the reserved-license group.
    /// </summary>
    void IUiEventModifier.ModifyEvent(UiEventBuilder builder)
    {
        builder.SetGroup(EventGroup.ReservedLicense);
    }
}
