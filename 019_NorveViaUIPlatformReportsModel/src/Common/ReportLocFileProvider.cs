/*
 * Maps each ReportLocFiles value to the localization file named in its LocFileAttribute. The map
 * is built once from the enum's attributes during static initialization, and looking up an
 * unmapped value throws KeyNotFoundException.
 */
using System.Collections.Generic;
using System.Linq;

using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Platform.Reports.Model.Extensions;

namespace NorveVia.UI.Platform.Reports.Model.Common;

public static class ReportLocFileProvider
{
    public static string GetReportLocFile(ReportLocFiles reportLocFile) => Map[reportLocFile];

    private static readonly Dictionary<ReportLocFiles, string> Map = ScanAttributes();

    private static Dictionary<ReportLocFiles, string> ScanAttributes()
    {
        var attributes = EnumAttributeHelpers.GetAttributes<LocFileAttribute, ReportLocFiles>();
        return attributes.ToDictionary(kvp => kvp.Value, kvp => kvp.Key.LocFile);
    }
}
