/*
 * Presents either a task report or a profile report as a single IBaseEvent, depending on which
 * slot is set.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model;

public abstract class TaskReportUnion<TTaskReport, TTaskProfileReport> : IBaseEvent
    where TTaskReport : BaseEvent where TTaskProfileReport : BaseEvent
{
    /// <summary>
    /// The profile report is read when it is set; otherwise TaskReport is dereferenced, which
    /// throws NullReferenceException if both slots are null.
    /// </summary>
    public virtual long TimeStamp => (TaskProfileReport as BaseEvent)?.TimeStamp ?? TaskReport.TimeStamp;

    public virtual NotificationSeverity Severity => ((BaseEvent)TaskProfileReport)?.Severity ?? TaskReport.Severity;

    public virtual int EventId => (TaskProfileReport as BaseEvent)?.EventId ?? TaskReport.EventId;

    public TTaskProfileReport TaskProfileReport { get; set; }

    public TTaskReport? TaskReport { get; set; }
}
