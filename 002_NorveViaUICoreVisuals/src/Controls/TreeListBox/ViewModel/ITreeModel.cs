/*
 * Tree data source: Roots gives top-level items, and GetChildren returns a given parent's
 * children, with change notifications.
 */
using System.Collections;
using System.ComponentModel;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

public interface ITreeModel : INotifyPropertyChanged
{
    IEnumerable Roots { get; }

    IEnumerable GetChildren(object parent);
}
