// The fields that RebrandingConfiguration's Equals compares and its file does not hold, laid out after the
// one-byte DisableUcpAutoConnect in the order the code names them: seven one-byte flags (offsets 1 to 7)
// and the list of excluded features (a native list at 8). The layout is inferred.
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class RebrandingConfiguration
    {
        public unsafe bool HideBuyButton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var retValue = *((bool*)((byte*)this.GetNativeValue() + 1)); global::System.GC.KeepAlive(this); return retValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)((byte*)this.GetNativeValue() + 1)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool UserProviderUcpPortal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var retValue = *((bool*)((byte*)this.GetNativeValue() + 2)); global::System.GC.KeepAlive(this); return retValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)((byte*)this.GetNativeValue() + 2)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool HideUcpFormConfirmationOnActivation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var retValue = *((bool*)((byte*)this.GetNativeValue() + 3)); global::System.GC.KeepAlive(this); return retValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)((byte*)this.GetNativeValue() + 3)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool DisableUcpConnectionOnActivation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var retValue = *((bool*)((byte*)this.GetNativeValue() + 4)); global::System.GC.KeepAlive(this); return retValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)((byte*)this.GetNativeValue() + 4)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool DisableApplicationInFreeMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var retValue = *((bool*)((byte*)this.GetNativeValue() + 5)); global::System.GC.KeepAlive(this); return retValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)((byte*)this.GetNativeValue() + 5)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool SuppressTrialAvailability
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var retValue = *((bool*)((byte*)this.GetNativeValue() + 6)); global::System.GC.KeepAlive(this); return retValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)((byte*)this.GetNativeValue() + 6)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool HidePrices
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var retValue = *((bool*)((byte*)this.GetNativeValue() + 7)); global::System.GC.KeepAlive(this); return retValue; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((bool*)((byte*)this.GetNativeValue() + 7)) = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe global::System.Collections.Generic.IList<ExcludedFeature> ExcludedFeatures
        {
            get { var value = new ReferenceCollectionProxy<ExcludedFeature, global::bl.ExcludedFeature>(new StructHolderFieldReference(m_holder, (byte*)this.GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
        }
    }
}
