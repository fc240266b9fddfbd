/*
 * Confirmation button variants; Simple, declared first, is the zero default.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    public enum ConfirmationButtonReason
    {
        Simple,
        Leave,
        StayOrLeave
    }
}
