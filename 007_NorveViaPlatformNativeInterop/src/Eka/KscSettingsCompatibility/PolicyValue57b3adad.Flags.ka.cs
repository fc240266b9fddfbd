using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// The Mandatory and Locked flags of this policy value (its Equals compares them): one byte each right after
    /// its two-byte value, at offsets 2 and 3, as the one-byte bool policy value (PolicyValuea0fc73cf) puts them right after its value. The layout is inferred from those siblings, not known.
    /// </summary>
    public partial class PolicyValue57b3adad
    {
        public unsafe bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[2] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 2))[0] = value; GC.KeepAlive(this); }
        }

        public unsafe bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[3] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 3))[0] = value; GC.KeepAlive(this); }
        }
    }
}
