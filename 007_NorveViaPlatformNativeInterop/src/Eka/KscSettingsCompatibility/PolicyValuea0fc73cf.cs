using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Three one-byte flags at offsets 0, 1 and 2. Any nonzero byte reads as true, and each setter
    /// writes exactly one byte.
    /// </summary>
    [NativeStructInfo(Id = 0xA0FC73CF)]
    public class PolicyValuea0fc73cf : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PolicyValuea0fc73cf(IStructHolder holder) : base(holder, 0xA0FC73CF)
        {
        }

        internal unsafe PolicyValuea0fc73cf(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA0FC73CF)
        {
        }

        protected unsafe PolicyValuea0fc73cf(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValuea0fc73cf(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.aeq * v() { return (ksc_settings_compatibility.aeq*)(this.m_holder.GetValue()); }

        public unsafe bool Value
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var ret = ((byte*)(this.m_holder.GetValue()))[0] != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)(this.m_holder.GetValue()))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Mandatory
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var ret = ((byte*)((byte*)this.m_holder.GetValue() + 1))[0] != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 1))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Locked
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var ret = ((byte*)((byte*)this.m_holder.GetValue() + 2))[0] != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 2))[0] = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PolicyValuea0fc73cf str = obj as PolicyValuea0fc73cf;
            if (str == null)
            {
                return false;
            }

            // Compared as bools, so differing nonzero bytes in the same flag count as equal.
            var ret = (
                this.Value == str.Value &&
                this.Mandatory == str.Mandatory &&
                this.Locked == str.Locked
            );
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return ret;
        }
    }


}
