using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// The VPN tutorial events: the promoted provider's name (055's UiStatistics).
    /// Inferred layout (no native layout is here): the texts follow UiStatisticsDataWithId's
    /// BusinessIdentifier at 64, 32 bytes each: PromotedPartner 96.
    /// </summary>
    [NativeStructInfo(Id = 1459312860u)]
    public class VpnTutorialEventData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        public VpnTutorialEventData() { }

        internal unsafe VpnTutorialEventData(IStructHolder owner, void* pointer) : base(owner, pointer, 1459312860u)
        {
        }

        public unsafe String PromotedPartner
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
            var other = obj as VpnTutorialEventData;
            var result = other != null && base.Equals(other) && PromotedPartner == other.PromotedPartner;
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }
}
