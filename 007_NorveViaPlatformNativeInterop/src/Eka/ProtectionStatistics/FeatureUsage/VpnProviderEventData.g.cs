using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// The VPN provider events: the current provider's name (055's free-mode revocation and
    /// emergency change notices). The construct factory wraps it by this id (ContructFactory.cs).
    /// Inferred layout (no native layout is here), as VpnStatementEventData: the text follows
    /// UiStatisticsDataWithId's BusinessIdentifier at 64, ProviderVpn at 96.
    /// </summary>
    [NativeStructInfo(Id = 3467093941u)]
    public class VpnProviderEventData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        public VpnProviderEventData() { }

        internal unsafe VpnProviderEventData(IStructHolder owner, void* pointer) : base(owner, pointer, 3467093941u)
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

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as VpnProviderEventData;
            var result = other != null && base.Equals(other) && ProviderVpn == other.ProviderVpn;
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }
}
