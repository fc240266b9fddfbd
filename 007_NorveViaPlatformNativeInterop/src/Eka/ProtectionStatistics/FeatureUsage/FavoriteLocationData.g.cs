using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    /// <summary>
    /// A favourite-location revert event (055's UiStatistics.CreateFavoriteRevertEvent).
    /// Inferred layout (no native layout is here): the texts follow UiStatisticsDataWithId's
    /// BusinessIdentifier at 64, 32 bytes each: Location 96, Category 128, VpnProvider 160, UIWindow 192.
    /// </summary>
    [NativeStructInfo(Id = 4194797908u)]
    public class FavoriteLocationData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        public FavoriteLocationData() { }

        internal unsafe FavoriteLocationData(IStructHolder owner, void* pointer) : base(owner, pointer, 4194797908u)
        {
        }

        public unsafe String Location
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

        public unsafe String Category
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

        public unsafe String VpnProvider
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 160))); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 160), value); GC.KeepAlive(this);
            }
        }

        public unsafe String UIWindow
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce *) (((byte *) m_holder.GetValue()) + 192))); GC.KeepAlive(this); return nativeValue;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer *) (((byte *) m_holder.GetValue()) + 192), value); GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as FavoriteLocationData;
            var result = other != null && base.Equals(other) && Location == other.Location && Category == other.Category && VpnProvider == other.VpnProvider && UIWindow == other.UIWindow;
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }
}
