/*
 * Prevention profile settings rows that add a blocked-objects-changed flag and the mode options.
 * EdrCommonProvider copies both into merged rows unchanged.
 */
using NorveVia.Platform.NativeInterop.Enums.AppCtrl.prevention;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("PreventionProfileSettingsReport_raw")]
public sealed class PreventionProfileSettingsReport : BaseAvProfileReportEvent
{
    [Column("settings.blockedObjectsChanged")]
    public bool IsBlockedObjectsChanged { get; set; }

    [Column("settings.options")]
    public ModeOptions Options { get; set; }
}
