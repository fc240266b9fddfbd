/*
 * Formats any object as one delimited text line. The column definitions found for its runtime type
 * pick the properties, and each value is wrapped in single quotes and joined with the delimiter,
 * which defaults to ';'.
 */
using System.Linq;

using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Utils;

namespace NorveVia.UI.Platform.Reports.Model.Common;

public static class LocalizedExtensions
{
    public static string ExportEvent(this object obj, string delimiter = ";")
    {
        var columnDefinitions = GetColumnDefinitions(obj);
        return ExportEvent(obj, columnDefinitions, delimiter);
    }

    public static ColumnDefinition[] GetColumnDefinitions(this object obj)
    {
        return Utils.ColumnDefinitions(obj.GetType()).ToArray();
    }

    public static string ExportEvent(this object obj, ColumnDefinition[] columnDefinitions, string delimiter)
    {
        // Values are written in column order; a null value is interpolated as nothing, giving ''.
        return string.Join(delimiter, columnDefinitions.Select(p => $"'{p.Property.GetValue(obj, null)}'"));
    }
}
