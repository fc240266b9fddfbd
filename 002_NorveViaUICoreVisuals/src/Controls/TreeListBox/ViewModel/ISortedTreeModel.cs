/*
 * Tree model that also projects a source model and can be sorted by SortOptions.
 */
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

public interface ISortedTreeModel : ITreeModel, ITreeModelProjection
{
    void Sort(SortOptions sortOptions);
}
