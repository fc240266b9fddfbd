// The home network monitoring task's settings record, which the settings manager reads and saves through
// the task manager (Kis.UI.Services.Settings.HomeDeviceProtectionSettings, a MonitoringTaskSettingsBase). No
// caller reads a field of it yet, so only the wrapper's shape is written; the code gives no native struct
// id for it, so it carries no NativeStructInfo of its own.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection
{
    public partial class HomeNetworkMonitoringTaskSettings : EkaStruct, IUnknownStruct
    {
    }
}
