/*
 * The values match the IANA IP protocol numbers, and Undefined is 0.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.NetAttackBlocker
{
    public enum NetworkProtocol
    {
        Undefined = 0,
        TCP = 6,
        UDP = 17,
        ICMP = 1,
        ICMPv6 = 58
    }
}
