/*
 * Ends a navigation step, either by Confirm with an optional result object or by Cancel.
 */
namespace NorveVia.Kes.UI.Services.Navigation
{
    public interface INavigationConfirmation
    {
        void Confirm(object obj = null);
        void Cancel();
    }
}
