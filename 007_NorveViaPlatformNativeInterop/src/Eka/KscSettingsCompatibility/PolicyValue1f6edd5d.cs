/*
 * Wraps a small native record made of a ProxyAuthenticationMode stored as a 4-byte int at offset 0
 * and two flag bytes, Mandatory at 4 and Locked at 5. Every accessor reads or writes through v()
 * directly, so writes go straight into the memory the holder points to. Equals compares the three
 * values with ==. ProxyServer.AuthenticationType exposes one of these at its offset 12.
 */
#pragma warning disable CA1724
// ReSharper disable All
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

// Eka namespace aliases
using eka = NorveVia.Platform.NativeInterop.Details.IUnknownInterop;

// Kart namespace aliases

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// The internal constructors pass this fixed id to EkaStruct, and the protected ones take a
    /// caller-supplied id.
    /// </summary>
    [NativeStructInfo(Id = 527359325u )]
    public class PolicyValue1f6edd5d : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PolicyValue1f6edd5d(IStructHolder holder) : base(holder, 527359325u ) {}
        internal unsafe PolicyValue1f6edd5d(IStructHolder owner, void* pointer) : base(owner, pointer, 527359325u ) {}
        protected unsafe PolicyValue1f6edd5d(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected PolicyValue1f6edd5d(IStructHolder holder, uint id) : base(holder, id) {}

        /// <summary>
        /// All accessors below reach the record through this pointer.
        /// </summary>
        internal unsafe ksc_settings_compatibility.anf* v()
        {
            return (ksc_settings_compatibility.anf*) m_holder.GetValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.ProxyAuthenticationMode Value
        {
            get
            {
                ksc_settings_compatibility.anf* p = v();
                // The cast does no range check: a stored int of 9 comes back as an unnamed
                // ProxyAuthenticationMode with value 9.
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.ProxyAuthenticationMode r = (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.ProxyAuthenticationMode)(*(int*) p);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                // Writes the enum's int value over the 4 bytes at offset 0; Negotiate, for
                // example, is stored as 3.
                ksc_settings_compatibility.anf* p = v();
                *(int*)p = (int) value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Mandatory
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get
            {
                ksc_settings_compatibility.anf* p = v();
                // Any nonzero byte reads as true, so a stored 2 counts as true.
                bool r = *(byte*) ((byte*) p + 4) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
            [param:MarshalAs(UnmanagedType.U1)]
            set
            {
                // The write goes through a bool pointer and stores a single byte at offset 4.
                ksc_settings_compatibility.anf* p = v();
                *(bool*)((byte*) p + 4) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Locked
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get
            {
                ksc_settings_compatibility.anf* p = v();
                // Same rule as Mandatory, one byte further at offset 5.
                bool r = *(byte*) ((byte*) p + 5) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
            [param:MarshalAs(UnmanagedType.U1)]
            set
            {
                ksc_settings_compatibility.anf* p = v();
                *(bool*)((byte*) p + 5) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (null == (object)obj) return false;
            PolicyValue1f6edd5d x = (obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1f6edd5d);
            if (null == (object)x) return false;
            // Flags are compared as bools after the nonzero test, so stored bytes 2 and 1 compare
            // equal. Value is compared as the raw enum.
            bool z = ((this.Value == x.Value && this.Mandatory == x.Mandatory && this.Locked == x.Locked));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return z;
        }
    }
}
