using System.Collections;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core.Filter;

/// <summary>
/// A named source of searchable values for tree items beyond their displayed properties.
/// </summary>
public abstract class FilterSource
{
    protected FilterSource(string name)
    {
        Name = name;
    }

    public string Name { get; }

    public abstract IEnumerable<string> GetValues(object item);

    /// <summary>
    /// Called from a worker thread when items leave the tree.
    /// </summary>
    public virtual void OnItemsRemoved(ICollection removedItems)
    {
    }

    /// <summary>
    /// Called from a worker thread when the filtered model detaches from its tree.
    /// </summary>
    public virtual void Reset()
    {
    }
}
