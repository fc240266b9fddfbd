using System.Collections;
using System.ComponentModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

/// <summary>
/// Shows a sequence as a tree model: its items are the roots and, unless a subclass says
/// otherwise, every item is a leaf (a flat list).
/// </summary>
public class EnumerableToTreeModelAdapter : ITreeModel
{
    public EnumerableToTreeModelAdapter(IEnumerable roots)
    {
        Roots = Guard.EnsureArgumentIsNotNull(roots);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public IEnumerable Roots { get; }

    public virtual IEnumerable GetChildren(object parent) => Enumerable.Empty<object>();
}
