using System;
// The rest of VpnProviderMode that its Equals and 055's callers read: the provider getter it calls
// (an optional provider at offset 0, read as VpnProviderRegionalSettings reads its promoted provider) and
// the Source property (an optional source after it; offset inferred: one optional 32-bit value takes 8 bytes).
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public unsafe partial class VpnProviderMode
    {
        /// <summary>
        /// Where the provider comes from; null when the native optional holds no value.
        /// </summary>
        public VpnProviderSource? Source
        {
            get
            {
                var __result = Module.VpnProviderMode_Source_get((global::eka.StructBase*)m_holder.GetValue());
                GC.KeepAlive(this);
                return __result;
            }
        }
    }

    internal partial class Module
    {
        internal static unsafe NorveVia.Platform.NativeInterop.Eka.VpnClient.VpnProvider? VpnProviderMode_VpnProvider_get(global::eka.StructBase* mode)
        {
            return Module1.hjo((global::eka.ace*)mode);
        }

        internal static unsafe VpnProviderSource? VpnProviderMode_Source_get(global::eka.StructBase* mode)
        {
            var source = (global::eka.ace*)((byte*)mode + 8);
            return Module1.IsOptionalEmpty(source) ? null : (VpnProviderSource)(*Module1.GetOptionalValue(source));
        }
    }
}
