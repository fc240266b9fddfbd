/*
 * Lists name check results; None is 0, so an unset result means no error.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum NameValidationError
    {
        None,
        Empty,
        AlreadyExists
    }
}
