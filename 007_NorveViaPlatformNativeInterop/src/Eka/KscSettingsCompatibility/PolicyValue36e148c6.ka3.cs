// The policy value over a native list of strings that the shared-folders anti-cryptor's ExclusionsList returns (its
// callers read, add and remove excluded paths through Value), written as the list policy values of this folder are:
// the struct id is the one its name carries, the list view is the interop's string vector, and the Mandatory and
// Locked flags follow the 16-byte list as in the sibling list policy values. The layout is inferred, not known.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0x36e148c6)]
    public unsafe partial class PolicyValue36e148c6 : EkaStruct, IUnknownStruct
    {
        internal PolicyValue36e148c6(IStructHolder holder) : base(holder, 0x36e148c6) { }
        internal PolicyValue36e148c6(IStructHolder owner, void* pointer) : base(owner, pointer, 0x36e148c6) { }
        protected PolicyValue36e148c6(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected PolicyValue36e148c6(IStructHolder holder, uint id) : base(holder, id) { }

        public IList<string> Value
        {
            get
            {
                var result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        public bool Mandatory
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[16] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 16))[0] = value; GC.KeepAlive(this); }
        }

        public bool Locked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[17] != 0; GC.KeepAlive(this); return ret; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 17))[0] = value; GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as PolicyValue36e148c6;
            if (other == null) return false;
            var res = Value.SequenceEqual(other.Value) && Mandatory == other.Mandatory && Locked == other.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return res;
        }
    }
}
