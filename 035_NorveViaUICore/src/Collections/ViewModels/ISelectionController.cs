/*
 * Reads and sets the selected state of an item by its index.
 */
namespace NorveVia.UI.Core.Collections.ViewModels;

public interface ISelectionController
{
    bool IsSelected(int index);

    void SetSelectedState(int index, bool state);
}
