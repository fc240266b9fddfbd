/*
 * Pairs a report group with an events pane type; both are fixed at construction and read-only.
 */
namespace NorveVia.Kis.UI.Reporting.ViewModel
{
    public sealed class ReportHeaderItem
    {
        public ReportHeaderItem(EventsPaneType component, ReportGroup group)
        {
            Group = group;
            Component = component;
        }

        public ReportGroup Group { get; }
        public EventsPaneType Component { get; }
    }
}
