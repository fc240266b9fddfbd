/*
 * Declares an item with a readable and writable checked state.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel
{
    public interface ICheckableItem
    {
        bool IsChecked { get; set; }
    }
}
