/*
 * Item with a settable IsExpanded flag and property change notification.
 */
using System.ComponentModel;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

public interface IExpandable : INotifyPropertyChanged
{
    bool IsExpanded { get; set; }
}
