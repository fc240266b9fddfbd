using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// The VPN statement events: the old and the new provider's names (055's UiStatistics).
    /// Inferred layout (no native layout is here): the texts follow UiStatisticsDataWithId's
    /// BusinessIdentifier at 64, 32 bytes each: ProviderVpn 96, VpnStatementProvider 128.
    /// </summary>
    [NativeStructInfo(Id = 1177454757u)]
    public class VpnStatementEventData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        public VpnStatementEventData() { }

        internal unsafe VpnStatementEventData(IStructHolder owner, void* pointer) : base(owner, pointer, 1177454757u)
        {
        }

        public unsafe String ProviderVpn
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 96))); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 96), value); GC.KeepAlive(this);
            }
        }

        public unsafe String VpnStatementProvider
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 128))); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 128), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as VpnStatementEventData;
            var result = other != null && base.Equals(other) && ProviderVpn == other.ProviderVpn && VpnStatementProvider == other.VpnStatementProvider;
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }
}
