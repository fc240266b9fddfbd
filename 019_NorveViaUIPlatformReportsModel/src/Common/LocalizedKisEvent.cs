/*
 * Adds a Name to a localized event by localizing its KisEventId from the event-id localization
 * file, under the Report_headers default scope.
 */
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;

namespace NorveVia.UI.Platform.Reports.Model.Common;

[LocalizationDefaultScope("Report_headers")]
public abstract class LocalizedKisEvent<TSourceEvent> : LocalizedEvent<TSourceEvent>
    where TSourceEvent : IBaseEvent
{
    protected LocalizedKisEvent() { }
    public string Name =>this.LocalizeEnum(ReportLocFiles.EventIdLocalizationFile, KisEventId);
}
