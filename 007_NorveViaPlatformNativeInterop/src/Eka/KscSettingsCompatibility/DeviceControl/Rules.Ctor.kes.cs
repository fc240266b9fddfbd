// Stand-in constructors (kes): a new native record of each type, which the Kes device control pages
// build before they fill it (new trusted devices, bus access rules and anti-bridging rules).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class TrustedDevice
    {
        public TrustedDevice() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3982346677u))
        {
        }
    }

    public partial class BusAccessRule
    {
        public BusAccessRule() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3926312821u))
        {
        }
    }

    public partial class AntiBridgingRule
    {
        public AntiBridgingRule() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1178516897u))
        {
        }
    }
}
