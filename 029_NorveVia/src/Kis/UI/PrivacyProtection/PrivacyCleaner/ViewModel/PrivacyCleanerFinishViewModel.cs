/*
 * Backs the page shown after privacy cleaning finishes. It offers a reboot, which the lifecycle
 * service carries out with confirmation, and a return to the privacy protection page with an empty
 * purchase scenario. Both services are only null-checked and are kept alive by the commands that
 * capture them.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.PrivacyCleaner.Service;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using System.Windows.Input;

namespace NorveVia.Kis.UI.PrivacyProtection.PrivacyCleaner.ViewModel;

[UiEventStatistics]
public sealed class PrivacyCleanerFinishViewModel : BaseViewModel
{
    public PrivacyCleanerFinishViewModel(SystemLifecycleOperations systemLifecycleOperations, ViewNavigator viewLauncher)
        : base("PrivacyProtection")
    {
        Guard.ArgumentIsNotNull(systemLifecycleOperations, nameof(systemLifecycleOperations));
        Guard.ArgumentIsNotNull(viewLauncher,              nameof(viewLauncher));

        // The method group binds to this service instance when the command is created.
        RebootOperationSystemCommand = new DelegateCommand(systemLifecycleOperations.RebootOperationSystemWithConfirm);
        CompletedCommand = new DelegateCommand(() => viewLauncher.ShowPrivacyProtection(EmptyPurchaseScenario.Instance));
    }

    public ICommand RebootOperationSystemCommand { get; private set; }
    public ICommand CompletedCommand { get; private set; }
}
