/*
 * Network isolation settings rows: shared profile fields plus a required isolation duration, which
 * EdrCommonProvider reads as milliseconds, and a rules-changed flag.
 */
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model;

[Table("NetworkIsolationProfileSettingsReport_raw")]
public sealed class NetworkIsolationProfileSettingsReport() : BaseAvProfileReportEvent()
{
    [Column("settings.isolationDuration"), NotNull]
    public int IsolationDuration { get; set; }

    [Column("settings.rulesChanged"), NotNull]
    public bool IsRulesChanged { get; set; }
}
