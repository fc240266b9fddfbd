namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    using System.Linq;
    using NorveVia.Kis.UI.NetworkMonitor.Service;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.UI.Framework.Mvvm;

    public sealed partial class NetworkTrafficViewModel
    {
        private void InitializeCommands(IViewNavigator viewNavigator, NetworkMonitorCommandProvider commandProvider)
        {
            // The rules open for exactly one selected application. When the application was moved
            // or removed since the statistics were taken, the view is notified instead.
            _showApplicationNetworkRulesCommand = commandProvider.CreateRelayRuleCommand(() =>
            {
                var application = SelectedItems.OfType<ApplicationTraffic>().FirstOrDefault();
                if (application == null)
                    return;

                if (!viewNavigator.TryShowFirewallApplicationRules(application.Id))
                {
                    ApplicationWasMovedOrRemovedNotification.Raise();
                }
            }, () => SelectedItems != null && SelectedItems.Count == 1 && SelectedItems[0] is ApplicationTraffic);

            _plusOnePeriodCommand = new DelegateCommand(PlusOnePeriod);
            _minusOnePeriodCommand = new DelegateCommand(MinusOnePeriod);
            ShowAllNetworkRulesCommand = commandProvider.CreateRuleCommand(viewNavigator.ShowFirewallPaсketRules);
        }
    }
}
