using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// The Mandatory and Locked flags of this policy value (its Equals compares them): one byte each right after
    /// its int or enum value, at offsets 4 and 5, as PolicyValuea211699a and ActionPolicyValue lay them out. The layout is inferred from those siblings, not known.
    /// </summary>
    public partial class HsdpStatusPolicyValue
    {
        public unsafe bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[4] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 4))[0] = value; GC.KeepAlive(this); }
        }

        public unsafe bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[5] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 5))[0] = value; GC.KeepAlive(this); }
        }
    }
}
