/*
 * Lists address filter kinds; Any is 0 and the default of an unset field.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum AddressFilterType
    {
        Any,
        Subnet,
        Group
    }
}
