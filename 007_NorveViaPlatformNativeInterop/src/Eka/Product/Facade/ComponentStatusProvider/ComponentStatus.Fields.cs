using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider
{
    // The fields of ComponentStatus (ksc_settings_compatibility_native.cs) that its Equals and its callers
    // read and set. The native layout gives no offsets: inferred from the callers, three 4-byte values in
    // the order that Equals names them.
    public partial class ComponentStatus
    {
        /// <summary>
        /// A new native record, filled through the setters (as the unavailable feature makes one).
        /// </summary>
        public ComponentStatus()
        {
        }

        public unsafe Status Status
        {
            get { Status ret = *(Status*)GetNativeValue(); GC.KeepAlive(this); return ret; }
            set { *(Status*)GetNativeValue() = value; GC.KeepAlive(this); }
        }

        public unsafe uint BlockReasons
        {
            get { uint ret = *(uint*)((byte*)GetNativeValue() + 4); GC.KeepAlive(this); return ret; }
            set { *(uint*)((byte*)GetNativeValue() + 4) = value; GC.KeepAlive(this); }
        }

        public unsafe uint AvailabilityData
        {
            get { uint ret = *(uint*)((byte*)GetNativeValue() + 8); GC.KeepAlive(this); return ret; }
            set { *(uint*)((byte*)GetNativeValue() + 8) = value; GC.KeepAlive(this); }
        }
    }
}
