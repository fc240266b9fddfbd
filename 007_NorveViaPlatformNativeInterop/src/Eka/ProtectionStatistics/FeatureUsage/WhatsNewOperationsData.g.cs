using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// A What's New operation: the item's text (055's UiStatistics.CreateWhatsNewOperationEvent).
    /// Inferred layout (no native layout is here): the texts follow UiStatisticsDataWithId's
    /// BusinessIdentifier at 64, 32 bytes each: Item 96.
    /// </summary>
    [NativeStructInfo(Id = 77033692u)]
    public class WhatsNewOperationsData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        public WhatsNewOperationsData() { }

        internal unsafe WhatsNewOperationsData(IStructHolder owner, void* pointer) : base(owner, pointer, 77033692u)
        {
        }

        public unsafe String Item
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
            var other = obj as WhatsNewOperationsData;
            var result = other != null && base.Equals(other) && Item == other.Item;
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }
}
