using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// The Mandatory and Locked flags of this policy value (its Equals compares them): one byte each right after
    /// its 16-byte list value, at offsets 16 and 17, as the list policy values (CustomRootCAList) lay them out. The layout is inferred from those siblings, not known.
    /// </summary>
    public partial class AvailableNetworkListPolicy
    {
        public unsafe bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[16] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 16))[0] = value; GC.KeepAlive(this); }
        }

        public unsafe bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[17] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 17))[0] = value; GC.KeepAlive(this); }
        }
    }
}
