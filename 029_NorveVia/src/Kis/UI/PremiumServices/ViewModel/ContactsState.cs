/*
 * Contact list states: empty, in progress, or holding one or several entries.
 */
namespace NorveVia.Kis.UI.PremiumServices.ViewModel;

public enum ContactsState
{
    Empty,
    Progress,
    Single,
    Multiple
}
