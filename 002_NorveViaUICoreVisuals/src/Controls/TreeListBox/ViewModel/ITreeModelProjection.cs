/*
 * Model built over another ITreeModel, exposing that source and a call to detach.
 */
namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

public interface ITreeModelProjection
{
    ITreeModel SourceTreeModel { get; }

    void DetachFromSourceTreeModel();
}
