/*
 * Where a new packet rule is placed: first, last, or next to the selection.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Firewall
{
    public enum PacketRuleAdditionMode
    {
        First,
        Last,
        BeforeSelected,
        AfterSelected
    }
}
