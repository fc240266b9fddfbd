/*
 * Builds text descriptions of schedules for diagnostic messages, such as those in the schedule
 * lookup assertions.
 */
namespace NorveVia.Kes.UI.DeviceControl.SettingsExtensions
{
    using System.Linq;
    using Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;

    public static class DeviceControlTraceExtensions
    {
        public static string GetDescription(this Schedule schedule)
        {
            return schedule != null
                ? $"Schedule - Id: {schedule.Id}, Name: {schedule.Name}, Enabled: {schedule.Enabled}"
                : "<NULL>";
        }

        public static string GetAvailableShedulesDescription(this Settings settings)
        {
            // Null settings or a null schedule list gives "<NULL>". Otherwise each schedule's
            // description is joined with ";" and no spaces.
            return settings?.Schedules?.Value is null
                ? "<NULL>"
                : string.Join(";", settings.Schedules.Value.Select(s => s.GetDescription()));
        }
    }
}
