/*
 * Compares two objects given a context of type T, returning an int.
 */
using NorveVia.UI.Framework.Contexts;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

public interface IContextDependentComparer<in T>
{
    int Compare(T context, object x, object y);
}
