/*
 * Converts a report event into a typed event, or returns an empty option.
 */
using NorveVia.UI.Core;

namespace NorveVia.UI.Platform.Services.Reports
{
    public interface IReportEventParser<in TReportEvent, TEvent>
        where TEvent : class
    {
        Option<TEvent> Parse(TReportEvent reportEvent);
    }
}
