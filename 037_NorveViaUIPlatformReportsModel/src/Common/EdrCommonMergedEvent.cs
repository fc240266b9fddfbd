/*
 * Holds, as settable properties without logic, the fields that merged EDR events share on top of
 * BaseAvProfileReportEvent. Every property except EventType is marked nullable, so a derived event
 * can leave any of them unset.
 */
using System;

using NorveVia.Platform.NativeInterop.Enums.AppCtrl.prevention;
using NorveVia.UI.Platform.Reports.Model.Common.Av;
using NorveVia.UI.Platform.Reports.Model.Kes.EDR;

namespace NorveVia.UI.Platform.Reports.Model.Common;

public abstract class EdrCommonMergedEvent : BaseAvProfileReportEvent
{
    public EdrEventType EventType { get; set; }
    public int? ClientId { get; set; }
    public int? Pid { get; set; }
    public string? ImagePath { get; set; }
    public string? Md5 { get; set; }
    public string? Sha256 { get; set; }
    public string? ObjectPath { get; set; }
    public string? ObjectMd5 { get; set; }
    public string? ObjectSha256 { get; set; }
    public string? OriginalFileName { get; set; }

    public bool? IsBlockedObjectsChanged { get; set; }
    public bool? IsObjectSco { get; set; }
    public bool? IsObjectKl { get; set; }
    public SkipResponseReason? SkipResponseReason { get; set; }

    public ModeOptions? Options { get; set; }

    /// <summary>
    /// A TimeSpan rather than a raw number, so the isolation length carries its own unit.
    /// </summary>
    public TimeSpan? IsolationDuration { get; set; }
    public bool? IsRulesChanged { get; set; }
}
