/*
 * Whether report events are absent, available, or have been cleared.
 */
namespace NorveVia.Kis.UI.Reporting.ViewModel
{
    public enum EventsAvailability
    {
        NoEvents,
        EventsAvailable,
        EventsCleared
    }
}
