// A number with an enabled flag, read and written in place inside the record that owns it (the
// parental-control day limit and age rating). Written from its callers: the owner's holder and the
// field pointer go in, Enabled and Value are read and set, Equals compares both. The layout of
// NativeEnabledValue is inferred from the callers (the value first, as in the sibling
// UrlCategoryItemEnabledValue, then the flag); the real offsets are not known.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NativeLayouts
{
    public unsafe partial struct NativeEnabledValue
    {
        public uint Value;
        public byte Enabled;
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl
{
    public class EnabledValue
    {
        private readonly IStructHolder m_holder;

        internal unsafe EnabledValue(IStructHolder holder, NativeLayouts.NativeEnabledValue* pointer)
        {
            m_holder = new StructHolderFieldReference(holder, pointer);
        }

        private unsafe NativeLayouts.NativeEnabledValue* V()
        {
            void* value = m_holder.GetValue();
            GC.KeepAlive(this);
            return (NativeLayouts.NativeEnabledValue*)value;
        }

        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = V()->Enabled != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                V()->Enabled = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint Value
        {
            get
            {
                uint result = V()->Value;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                V()->Value = value;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            EnabledValue other = obj as EnabledValue;
            if (other == null)
            {
                return false;
            }
            bool result = Enabled == other.Enabled && Value == other.Value;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        public override int GetHashCode() => (int)Value;
    }
}
