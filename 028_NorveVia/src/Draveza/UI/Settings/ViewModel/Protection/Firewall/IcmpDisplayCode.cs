/*
 * Lists ICMP code choices; each value is one above its named code, e.g. Code0 is 1, since Any
 * takes 0.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum IcmpDisplayCode
    {
        Any,
        Code0,
        Code1,
        Code2
    }
}
