// The IPv6 zone of a settings-compatibility IP address, which its Equals compares and the exclusion page
// sets on the addresses it builds (with the new-record constructor), written as the other text fields of
// this folder. The native layout is inferred from those callers, not known: the 16-byte octet vector
// first, the zone text after it.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    public partial class IpAddress
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public IpAddress()
            : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(946126197U))
        {
        }

        public unsafe string ZoneIPv6
        {
            get
            {
                var native = (global::ksc_settings_compatibility.IpAddress*)GetNativeValue();
                string value = new string(Module1.ReadNativeTextChars(&native->ZoneIPv6));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var native = (global::ksc_settings_compatibility.IpAddress*)GetNativeValue();
                Module1.WriteNativeText(&native->ZoneIPv6, value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

namespace ksc_settings_compatibility
{
    public unsafe partial struct IpAddress
    {
        internal long Octets0;
        internal long Octets1;
        internal NativeLayouts.types.NativeTextBuffer ZoneIPv6;
    }
}
