/*
 * Delegate taking a sort direction and property name, returning a bool.
 */
using System.ComponentModel;

namespace NorveVia.UI.Core.Visuals.Controls.TreeListBox;

public delegate bool ChangeOrder(ListSortDirection direction, string orderByProperty);
