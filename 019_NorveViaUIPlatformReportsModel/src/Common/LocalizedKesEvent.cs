/*
 * Adds a Name to a localized event by localizing its KesEventId from the event-id localization
 * file, under the Report_headers default scope.
 */
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;

namespace NorveVia.UI.Platform.Reports.Model.Common;

[LocalizationDefaultScope("Report_headers")]
public abstract class LocalizedKesEvent<TSourceEvent> : LocalizedEvent<TSourceEvent>
    where TSourceEvent : IBaseEvent
{
    protected LocalizedKesEvent() { }
    public string Name => this.LocalizeEnum(ReportLocFiles.EventIdLocalizationFile, KesEventId);
}
