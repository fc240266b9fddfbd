// The fields of the records in Autoexclude.cs that their Equals reads and that file does not hold, and the
// guid reader its ApplicationCategory calls as NativeMethods (Module1.ReadGuid). The layout is inferred,
// not known, from the native sizes (AutoExcludeDelaySettings 24 bytes, Settings 48): after the 16-byte
// category the error reason (4 bytes, this namespace's ErrorReason) at 16 and the delay (a 4-byte count)
// at 20; the settings' Mode at 0, MaxDomainsCount at 4 and the list of delay settings at 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.AutoExcludes
{
    using System.Collections.Generic;
    using NorveVia.Platform.NativeInterop.Details;

    internal static class NativeMethods
    {
        internal static unsafe System.Guid ReadGuid(global::NativeLayouts.guid_t* from) => global::Module1.ReadGuid(from);
    }

    public partial class AutoExcludeDelaySettings
    {
        public unsafe ErrorReason ErrorReason
        {
            get { var value = *((ErrorReason*)((byte*)GetNativeValue() + 16)); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe uint Delay
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 20)); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class Settings
    {
        public unsafe Mode Mode
        {
            get { var value = *((Mode*)((byte*)GetNativeValue() + 0)); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe uint MaxDomainsCount
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 4)); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe IList<AutoExcludeDelaySettings> AutoexcludeDelays
        {
            get
            {
                var value = new AutoExcludeDelaySettingsList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
