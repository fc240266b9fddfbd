/*
 * Lists port list check results; None is 0, so the default means no error.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall
{
    public enum PortListValidationError
    {
        None,
        FormatIncorrect,
        OutOfRange
    }
}
