/*
 * Wraps the top-level native application-settings record as five members at fixed byte offsets.
 * SelfDefense sits at 0, Proxy at 12, UserInteraction at 128, PasswordProtection at 144 and
 * LimitNotificationsInChildSession at 216. Getters build the matching wrapper on the same holder
 * at that address. Proxy and PasswordProtection can also be replaced as a whole through Module1
 * routines, while the other three are get-only. Equals compares all five in order, and the nested
 * records compare their own fields in turn.
 */
#pragma warning disable CA1724
// ReSharper disable All
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

// Eka namespace aliases
using eka = NorveVia.Platform.NativeInterop.Details.IUnknownInterop;

// Kart namespace aliases

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings
{
    /// <summary>
    /// The internal constructors pass this fixed id to EkaStruct, and the protected ones take a
    /// caller-supplied id.
    /// </summary>
    [NativeStructInfo(Id = 2103019766u )]
    public class Settings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal Settings(IStructHolder holder) : base(holder, 2103019766u ) {}
        /// <summary>
        /// Wraps a record at an address inside memory belonging to owner.
        /// </summary>
        internal unsafe Settings(IStructHolder owner, void* pointer) : base(owner, pointer, 2103019766u ) {}
        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected Settings(IStructHolder holder, uint id) : base(holder, id) {}

        /// <summary>
        /// Typed view of the holder's value; the properties below repeat this cast.
        /// </summary>
        internal unsafe ksc_settings_compatibility.kart.ApplicationSettings.Settings* v()
        {
            return (ksc_settings_compatibility.kart.ApplicationSettings.Settings*) m_holder.GetValue();
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.SelfDefense SelfDefense
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.Settings * p = (ksc_settings_compatibility.kart.ApplicationSettings.Settings*)m_holder.GetValue();
                // SelfDefense is at offset 0, so its wrapper receives the base address itself.
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.SelfDefense r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.SelfDefense(m_holder, p);
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// Runs from offset 12 to 127: UserInteraction begins at 128, giving ProxyServer 116 bytes
        /// here.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.ProxyServer Proxy
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.Settings * p = (ksc_settings_compatibility.kart.ApplicationSettings.Settings*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.ProxyServer r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.ProxyServer(m_holder, ((byte*)p + 12));
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                ksc_settings_compatibility.kart.ApplicationSettings.Settings * p = (ksc_settings_compatibility.kart.ApplicationSettings.Settings*)m_holder.GetValue();
                // A null value throws on this dereference before anything is written.
                void * o = value.m_holder.GetValue();
                // Module1.qme receives the target ProxyServer at base plus 12 and the source
                // record's address. Unlike ProxyServer's own field setters, no bytes are copied
                // after this call.
                global::Module1.qme((ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)((byte*)p+12),(ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)o);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offsets 128 to 143, a 16-byte slot for five 3-byte fields (15 bytes used). It is
        /// get-only.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.UserInteraction UserInteraction
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.Settings * p = (ksc_settings_compatibility.kart.ApplicationSettings.Settings*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.UserInteraction r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.UserInteraction(m_holder, ((byte*)p + 128));
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// Offsets 144 to 215, 72 bytes, which matches two 36-byte fields.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.PasswordProtection PasswordProtection
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.Settings * p = (ksc_settings_compatibility.kart.ApplicationSettings.Settings*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.PasswordProtection r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.PasswordProtection(m_holder, ((byte*)p + 144));
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                ksc_settings_compatibility.kart.ApplicationSettings.Settings * p = (ksc_settings_compatibility.kart.ApplicationSettings.Settings*)m_holder.GetValue();
                void * o = value.m_holder.GetValue();
                // Module1.qmf receives the base plus 144 and the source record's address, so the
                // whole record goes through one call.
                global::Module1.qmf((ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection*)((byte*)p+144),(ksc_settings_compatibility.kart.ApplicationSettings.PasswordProtection*)o);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A PolicyValuea0fc73cf at offset 216, directly after the 72-byte PasswordProtection.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf LimitNotificationsInChildSession
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.Settings * p = (ksc_settings_compatibility.kart.ApplicationSettings.Settings*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 216));
                GC.KeepAlive(this);
                return r;
            }
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (null == (object)obj) return false;
            Settings x = (obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.Settings);
            if (null == (object)x) return false;
            // Each member's Equals descends into its own fields. A mismatch anywhere gives false
            // and stops reads of later members.
            bool z = ((this.SelfDefense.Equals((x.SelfDefense)) && this.Proxy.Equals((x.Proxy)) && this.UserInteraction.Equals((x.UserInteraction)) && this.PasswordProtection.Equals((x.PasswordProtection)) && this.LimitNotificationsInChildSession.Equals((x.LimitNotificationsInChildSession))));
            // Keeps both objects reachable until the nested comparisons, which read raw pointers,
            // are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return z;
        }
    }
}
