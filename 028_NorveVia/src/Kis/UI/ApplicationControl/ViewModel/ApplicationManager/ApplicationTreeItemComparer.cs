using System;
using System.Collections;
using System.ComponentModel;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.Core;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;

/// <summary>
/// Orders the application manager's tree: in the launching tab the blocked section before the
/// allowed one; restriction groups in restriction order; groups before applications; then by the
/// sorted property (the name when there is none) in the sort direction.
/// </summary>
public sealed class ApplicationTreeItemComparer : IContextDependentComparer<SortOptions>
{
    public ApplicationManagerDisplayMode ApplicationManagerDisplayModeOption { get; set; }

    public int Compare(SortOptions context, object x, object y)
    {
        if (ReferenceEquals(x, y))
            return 0;

        if (ApplicationManagerDisplayModeOption == ApplicationManagerDisplayMode.GroupByLaunching &&
            x is StartAllowApplicationGroupViewModel xSection && y is StartAllowApplicationGroupViewModel ySection)
            return xSection.IsStartAllowed.CompareTo(ySection.IsStartAllowed);

        if (x is not ApplicationTreeItem xItem || y is not ApplicationTreeItem yItem)
            return 0;

        if (xItem.Type != yItem.Type)
            return xItem.Type.CompareTo(yItem.Type);

        if (xItem.Type == ApplicationTreeItemType.RestrictionGroup)
            return xItem.ApplicationWrapper.RestrictionGroup.CompareTo(yItem.ApplicationWrapper.RestrictionGroup);

        var cmp = context.SortPropertyName == null
            ? StringComparer.CurrentCultureIgnoreCase.Compare(GetName(xItem), GetName(yItem))
            : CompareValues(GetValue(xItem, context.SortPropertyName), GetValue(yItem, context.SortPropertyName));

        return context.ListSortDirection == ListSortDirection.Descending ? -cmp : cmp;
    }

    private static string GetName(ApplicationTreeItem item) =>
        item is ApplicationViewModel application ? application.FileName : item.ApplicationWrapper.Name;

    private static object GetValue(object item, string propertyName) =>
        TypeDescriptor.GetProperties(item)[propertyName]?.GetValue(item);

    private static int CompareValues(object x, object y) =>
        x is string xText && y is string yText
            ? StringComparer.CurrentCultureIgnoreCase.Compare(xText, yText)
            : Comparer.Default.Compare(x, y);
}
