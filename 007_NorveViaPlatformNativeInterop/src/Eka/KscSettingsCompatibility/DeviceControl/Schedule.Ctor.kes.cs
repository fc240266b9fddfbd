// Stand-in constructor (kes): a new native record of this type, which the Kes device control pages
// build before they fill it (new schedules and allowed operations).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class Schedule
    {
        public Schedule() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3046605369u))
        {
        }
    }
}
