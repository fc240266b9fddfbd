using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Policy value over an unsigned 32-bit number: the value at offset 0, then the Mandatory and
    /// Locked flags, one byte each at offsets 4 and 5 (8 bytes in all, the stride its callers step
    /// by). Written from its callers: periods, ports, timeouts and agreement flags.
    /// </summary>
    [NativeStructInfo(Id = 0xA211699A)]
    public class PolicyValuea211699a : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PolicyValuea211699a(IStructHolder holder) : base(holder, 0xA211699A)
        {
        }

        internal unsafe PolicyValuea211699a(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA211699A)
        {
        }

        protected unsafe PolicyValuea211699a(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValuea211699a(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public unsafe uint Value
        {
            get
            {
                var ret = ((uint*)(this.m_holder.GetValue()))[0];
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                ((uint*)(this.m_holder.GetValue()))[0] = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Mandatory
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var ret = ((byte*)this.m_holder.GetValue())[4] != 0;
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 4))[0] = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Locked
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var ret = ((byte*)this.m_holder.GetValue())[5] != 0;
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 5))[0] = value;
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            PolicyValuea211699a str = obj as PolicyValuea211699a;
            if (str == null)
            {
                return false;
            }

            var ret = this.Value == str.Value && this.Mandatory == str.Mandatory && this.Locked == str.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }
}
