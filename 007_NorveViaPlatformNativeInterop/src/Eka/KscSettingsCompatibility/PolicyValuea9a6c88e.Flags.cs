using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// The Mandatory and Locked flags of this policy value: one byte each right after its 16-byte list
    /// value, at offsets 16 and 17, as the list policy values (PolicyValueec002add) lay them out.
    /// </summary>
    public partial class PolicyValuea9a6c88e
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
