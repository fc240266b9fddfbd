/*
 * Adds a Name to a localized event. It is read from the virtual GetName on every access, which
 * yields an empty string unless a derived class overrides it.
 */
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Control.Columns;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Reports.Model.ColumnPresenters;

namespace NorveVia.UI.Platform.Reports.Model.Common;

public abstract class LocalizedKartEvent<TSourceEvent> : LocalizedEvent<TSourceEvent>
    where TSourceEvent : IBaseEvent
{
    protected LocalizedKartEvent() { }
    public string Name => GetName();
    protected virtual string GetName() => string.Empty;
}
