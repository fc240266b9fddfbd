/*
 * Lists the packet rules dialog's views: the list, plus add and edit for rules and adapters;
 * RulesList is 0.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum FirewallPacketRulesDialogMode
    {
        RulesList,
        AddRule,
        EditRule,
        AddNetworkAdapter,
        EditNetworkAdapter
    }
}
