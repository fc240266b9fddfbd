/*
 * Adapts a native Schedule into an editable list item with a fixed id, a name and week-schedule
 * settings. The constructor loads the settings from the schedule's byte data, and ToNativeSchedule
 * writes them back into a new Schedule.
 */
using NorveVia.Kis.UI.ParentalControl.UserControls.WeekScheduleControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Platform.UI.Settings.Common.Extensions;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Settings.ViewModel.Validation;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    public class ScheduleViewModel : CheckableListItemBase
    {

        /// <summary>
        /// The settings object is created inline, so it already exists when the constructor calls
        /// InitializeFromBytes.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public WeekScheduleSettings ScheduleSettings { get; set; } = new WeekScheduleSettings();

        public ScheduleViewModel(Schedule schedule)
        {
            schedule.ArgumentIsNotNull();
            Id = schedule.Id;
            Name = schedule.Name;
            ScheduleSettings.InitializeFromBytes(schedule.Data);
        }

        /// <summary>
        /// Id has no setter, so it survives editing, and EditScheduleOperation depends on this to
        /// find the entry to replace.
        /// </summary>
        public uint Id { get; }

        public string Name { get; set; }

        /// <summary>
        /// A null or empty name makes the item read-only. IsValid is stricter: a name of only
        /// spaces is not read-only, yet it is invalid.
        /// </summary>
        public override bool IsReadOnly()
        {
            return string.IsNullOrEmpty(Name);
        }

        public override bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(Name);
        }

        public Schedule ToNativeSchedule()
        {
            var schedule = new Schedule
            {
                Id = Id,
                Name = Name,
            };

            // The same settings object that was loaded in the constructor is serialized back here,
            // so any edits made in the form are included.
            schedule.Data.AddRange(ScheduleSettings.AsByteArray());

            return schedule;
        }
    }
}
