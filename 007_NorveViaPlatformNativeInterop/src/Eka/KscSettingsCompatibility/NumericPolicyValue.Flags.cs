using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// The Mandatory and Locked flags of this policy value: one byte each right after its a 64-bit
    /// value, at offsets 8 and 9, as PolicyValuea0fc73cf and PolicyValuea211699a lay them out.
    /// </summary>
    public partial class NumericPolicyValue
    {
        public unsafe bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[8] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 8))[0] = value; GC.KeepAlive(this); }
        }

        public unsafe bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[9] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 9))[0] = value; GC.KeepAlive(this); }
        }
    }
}
