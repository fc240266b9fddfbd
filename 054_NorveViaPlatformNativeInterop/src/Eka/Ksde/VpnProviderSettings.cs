/*
 * Exposes a native struct with a provider enum in its first four bytes, followed by two one-byte
 * flags at offsets 4 and 5. All three values are readable and writable. Each accessor goes through
 * m_holder.GetValue, so writes change the native struct itself rather than a managed copy. Equals
 * matches all three values, and VpnProviderRegionalSettings uses it to compare each element of its
 * Items list.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using System;
    using System.Runtime.InteropServices;

    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.Platform.NativeInterop.Eka.VpnClient;

    [NativeStructInfo (Id = 0x29867144u)]
    public class VpnProviderSettings : EkaStruct, IUnknownStruct
    {
        internal VpnProviderSettings (IStructHolder holder) : base (holder, 0x29867144u)
        {
        }

        internal unsafe VpnProviderSettings (IStructHolder owner, void* pointer) : base (owner, pointer, 0x29867144u)
        {
        }

        protected unsafe VpnProviderSettings (IStructHolder owner, void* pointer, uint id) : base (owner, pointer, id)
        {
        }

        protected VpnProviderSettings (IStructHolder holder, uint id) : base (holder, id)
        {
        }

        internal unsafe global::ksde.VpnProviderSettings* v ()
        {
            return (global::ksde.VpnProviderSettings*)m_holder.GetValue ();
        }

        public unsafe VpnProvider Provider {
            get {
                int value = *(int*)m_holder.GetValue ();
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                // The cast does not validate the value, so an integer with no named VpnProvider
                // member comes through as that raw number.
                return (VpnProvider)value;
            }
            // The enum is cast to int and stored in the first four bytes of the struct.
            set {
                *(int*)m_holder.GetValue () = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe bool IsFreeModeAllow {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                // Offsets 4 and 5 are adjacent single bytes, so each flag write touches only its
                // own byte. Any nonzero byte reads as true.
                bool value = *(sbyte*)((byte*)m_holder.GetValue () + 4L) != (sbyte)0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs (UnmanagedType.U1)]
            set {
                *(byte*)((byte*)m_holder.GetValue () + 4L) = value ? (byte)1 : (byte)0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe bool IsSalesEnabled {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                bool value = *(sbyte*)((byte*)m_holder.GetValue () + 5L) != (sbyte)0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs (UnmanagedType.U1)]
            set {
                *(byte*)((byte*)m_holder.GetValue () + 5L) = value ? (byte)1 : (byte)0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public override bool Equals (object obj)
        {
            if (obj == null) {
                return false;
            }
            var other = obj as VpnProviderSettings;
            if (other == null) {
                return false;
            }
            // The values are compared in declaration order with short-circuiting, so the flags are
            // read only when the providers already match.
            bool result = (this.Provider == (NorveVia.Platform.NativeInterop.Eka.VpnClient.VpnProvider)(other.Provider) && 
                    (this.IsFreeModeAllow == (bool)(other.IsFreeModeAllow)) && (this.IsSalesEnabled == (bool)(other.IsSalesEnabled)));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
