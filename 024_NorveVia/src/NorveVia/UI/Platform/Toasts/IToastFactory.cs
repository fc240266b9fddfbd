/*
 * Contract that shows a toast from caption, description, image path and listener, returning its
 * controller.
 */
namespace NorveVia.UI.Platform.Toasts
{
    public interface IToastFactory
    {
        IToastController ShowToast(string caption, string description, string imagePath, IToastEventListener toastEventListener);
    }
}
