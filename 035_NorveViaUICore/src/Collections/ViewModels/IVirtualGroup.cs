using System.ComponentModel;

namespace NorveVia.UI.Core.Collections.ViewModels;

/// <summary>
/// Группа записей
/// </summary>
public interface IVirtualGroup : INotifyPropertyChanged, IGroup
{
    /// <summary>
    /// Expansion state. OnExpanded receives the items once the group opens.
    /// </summary>
    bool IsExpanded { get; set; }

    /// <summary>
    /// Признак, что данная группа выбрана
    /// </summary>
    bool IsSelected { get; set; }

    /// <summary>
    /// Gives the group the source that holds its items once it opens.
    /// </summary>
    void OnExpanded(IVirtualSource items);
}
