using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// Policy value over a string: the 32-byte native string at offset 0, then the Mandatory and
    /// Locked flags, one byte each at offsets 32 and 33 (36 bytes with padding, the stride its
    /// callers step by). The string itself is read and written through the native runtime.
    /// </summary>
    [NativeStructInfo(Id = 0xBC6F0338)]
    public class PolicyValuebc6f0338 : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PolicyValuebc6f0338(IStructHolder holder) : base(holder, 0xBC6F0338)
        {
        }

        internal unsafe PolicyValuebc6f0338(IStructHolder owner, void* pointer) : base(owner, pointer, 0xBC6F0338)
        {
        }

        protected unsafe PolicyValuebc6f0338(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValuebc6f0338(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public string Value
        {
            get
            {
                var ret = NativeFieldAccessor.ReadString(this.m_holder, 0, 32, 0);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                NativeFieldAccessor.WriteString(value, this.m_holder, 0, 32);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Mandatory
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var ret = ((byte*)this.m_holder.GetValue())[32] != 0;
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 32))[0] = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Locked
        {
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                var ret = ((byte*)this.m_holder.GetValue())[33] != 0;
                GC.KeepAlive(this);
                return ret;
            }
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                ((bool*)((byte*)this.m_holder.GetValue() + 33))[0] = value;
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            PolicyValuebc6f0338 str = obj as PolicyValuebc6f0338;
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
