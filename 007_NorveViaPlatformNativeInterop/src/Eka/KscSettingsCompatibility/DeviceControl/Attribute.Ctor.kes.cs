// Stand-in constructor (kes): a new native record of this type, which the Kes device control pages
// build before they fill it (the printer access rule's ToAttribute).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    public partial class Attribute
    {
        public Attribute() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(2415911924u))
        {
        }
    }
}
