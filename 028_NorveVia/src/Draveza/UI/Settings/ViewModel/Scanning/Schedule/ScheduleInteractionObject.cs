using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning.Schedule
{
    /// <summary>
    /// The schedule editing interaction: hands the view the schedule view model it edits.
    /// </summary>
    public sealed class ScheduleInteractionObject : InteractionObject
    {
        public ScheduleInteractionObject(ScheduleViewModelBase schedule)
        {
            Guard.ArgumentIsNotNull(schedule, nameof(schedule));
            Schedule = schedule;
        }

        public ScheduleViewModelBase Schedule { get; }
    }
}
