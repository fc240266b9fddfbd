/*
 * Tree item with a HasChildren flag and a LoadChildren call, raising change notifications.
 */
using System.ComponentModel;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

public interface ILazyTreeItem : INotifyPropertyChanged
{
    bool HasChildren { get; }

    void LoadChildren();
}
