/*
 * Wraps a native password protection record made of two PolicyValuebc6f0338 fields, a hash at byte
 * offset 0 and a salt at byte offset 36. Both are reached through the holder's raw pointer.
 * Getters build a field wrapper on the same holder at the field's address. Setters pass the target
 * and source field addresses to Module1.acuq and then copy two trailing bytes directly. Settings
 * exposes this record at its own offset 144.
 */
#pragma warning disable CA1724
// ReSharper disable All
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

// Eka namespace aliases

// Kart namespace aliases

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings
{
    /// <summary>
    /// Every internal constructor passes this same numeric id to EkaStruct, while the protected
    /// constructors let a derived type supply its own id.
    /// </summary>
    [NativeStructInfo(Id = 1661918693u )]
    public class PasswordProtection : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PasswordProtection(IStructHolder holder) : base(holder, 1661918693u ) {}
        /// <summary>
        /// Wraps a record at an address inside memory belonging to owner; Settings uses this form
        /// with its base address plus 144.
        /// </summary>
        internal unsafe PasswordProtection(IStructHolder owner, void* pointer) : base(owner, pointer, 1661918693u ) {}
        protected unsafe PasswordProtection(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected PasswordProtection(IStructHolder holder, uint id) : base(holder, id) {}

        /// <summary>
        /// Typed view of the holder's current value; the properties below cast the same pointer
        /// themselves.
        /// </summary>
        internal unsafe ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection* v()
        {
            return (ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection*) m_holder.GetValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 PasswordHash
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection * p = (ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection*)m_holder.GetValue();
                // The hash is the first field, so its wrapper receives the record's base address
                // unchanged.
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, p);
                // Keeps this wrapper reachable until the raw pointer has been handed to the new
                // wrapper.
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection * p = (ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection*)m_holder.GetValue();
                // The source address comes from the value's own holder, so a null value throws
                // here before anything is written.
                void * o = value.m_holder.GetValue();
                ksc_settings_compatibility.ang * _p_f=(ksc_settings_compatibility.ang*)p;
                // Module1.acuq receives the target and source field addresses; after it, bytes 32
                // and 33 of the field are copied one by one from the source.
                global::Module1.acuq((eka.types.ey*)_p_f,(eka.types.ey*)o);
                *(byte*)((byte*)_p_f+32)=*(byte*)((byte*)o+32);
                *(byte*)((byte*)_p_f+33)=*(byte*)((byte*)o+33);
                GC.KeepAlive(this);
                // The source wrapper must also stay reachable, because its raw address was read
                // above.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 PasswordSalt
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection * p = (ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection*)m_holder.GetValue();
                // The salt starts at byte 36, so the hash before it spans at most 36 bytes, enough
                // for the 34 bytes (0 to 33) its setter touches.
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, ((byte*)p + 36));
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection * p = (ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection*)m_holder.GetValue();
                void * o = value.m_holder.GetValue();
                // Same steps as the hash setter shifted by 36, so the single-byte copies land at
                // 68 and 69 from the record start.
                ksc_settings_compatibility.ang * _p_f=(ksc_settings_compatibility.ang*)((byte*)p+36);
                global::Module1.acuq((eka.types.ey*)_p_f,(eka.types.ey*)o);
                *(byte*)((byte*)_p_f+32)=*(byte*)((byte*)o+32);
                *(byte*)((byte*)_p_f+33)=*(byte*)((byte*)o+33);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null gives false, and so does any object the as cast rejects; an instance of a
            // derived type passes the cast.
            if (null == (object)obj) return false;
            PasswordProtection x = (obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.PasswordProtection);
            if (null == (object)x) return false;
            // Short-circuits: the salts are compared only when the hashes are equal, each pair
            // through PolicyValuebc6f0338.Equals.
            bool z = ((this.PasswordHash.Equals((x.PasswordHash)) && this.PasswordSalt.Equals((x.PasswordSalt))));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return z;
        }
    }
}
