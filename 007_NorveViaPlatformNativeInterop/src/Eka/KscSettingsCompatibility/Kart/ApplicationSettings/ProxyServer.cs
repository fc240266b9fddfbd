/*
 * Wraps a native proxy server record as nine policy-value fields at fixed byte offsets from the
 * holder's pointer. Each getter builds a field wrapper on the same holder at that field's address.
 * Only ServerAddress, UserAccount and UserPassword have setters here. Each of those passes the
 * target and source field addresses to a Module1 routine, then copies two trailing bytes directly.
 * Equals compares all nine fields in declaration order. Settings exposes this record at its offset
 * 12.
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
    /// The internal constructors pass this fixed id to EkaStruct; the protected ones take a
    /// caller-supplied id instead.
    /// </summary>
    [NativeStructInfo(Id = 1643397061u )]
    public class ProxyServer : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal ProxyServer(IStructHolder holder) : base(holder, 1643397061u ) {}
        /// <summary>
        /// Settings uses this form with its base address plus 12.
        /// </summary>
        internal unsafe ProxyServer(IStructHolder owner, void* pointer) : base(owner, pointer, 1643397061u ) {}
        protected unsafe ProxyServer(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected ProxyServer(IStructHolder holder, uint id) : base(holder, id) {}

        /// <summary>
        /// Typed view of the holder's value; the properties below repeat the same cast inline.
        /// </summary>
        internal unsafe ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer* v()
        {
            return (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*) m_holder.GetValue();
        }

        /// <summary>
        /// First of four PolicyValuea0fc73cf fields spaced 3 bytes apart, at offsets 0, 3, 6 and 9,
        /// so each one takes 3 bytes.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseProxy
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                // Offset 0, so the wrapper receives the record's base address itself.
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, p);
                GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf BypassForLocalAddresses
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                // 3 bytes past the start, directly after UseProxy.
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 3));
                GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf AutoDetectSettings
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                // Offset 6, the third 3-byte slot.
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 6));
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// Last of the 3-byte fields; it ends at byte 12, where AuthenticationType begins.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableAuthentication
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 9));
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// A PolicyValue1f6edd5d (an int mode plus two flag bytes, 6 bytes used) at offset 12. The
        /// next field starts at 20, so it has an 8-byte slot.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1f6edd5d AuthenticationType
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1f6edd5d r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue1f6edd5d(m_holder, ((byte*)p + 12));
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// Occupies offsets 20 to 55: the next field starts at 56, leaving 36 bytes, the same span
        /// each PolicyValuebc6f0338 gets in PasswordProtection.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 ServerAddress
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, ((byte*)p + 20));
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                // A null value throws on this dereference before the record is touched.
                void * o = value.m_holder.GetValue();
                // The target is the record base plus 20. After Module1.acuq, bytes 52 and 53 of
                // the record (20+32 and 20+33) are copied from the source field.
                ksc_settings_compatibility.ang * _p_f=(ksc_settings_compatibility.ang*)((byte*)p+20);
                global::Module1.acuq((eka.types.ey*)_p_f,(eka.types.ey*)o);
                *(byte*)((byte*)_p_f+32)=*(byte*)((byte*)o+32);
                *(byte*)((byte*)_p_f+33)=*(byte*)((byte*)o+33);
                GC.KeepAlive(this);
                // Keeps the source wrapper reachable, since its raw address was used above.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A 4-byte slot at offset 56, ending where UserAccount begins at 60. It is get-only here.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue57b3adad ServerPort
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue57b3adad r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue57b3adad(m_holder, ((byte*)p + 56));
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// Offsets 60 to 95, another 36-byte PolicyValuebc6f0338 slot.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 UserAccount
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, ((byte*)p + 60));
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                void * o = value.m_holder.GetValue();
                // Same three steps as ServerAddress with the record base plus 60 as target, so the
                // single-byte copies land at 92 and 93.
                ksc_settings_compatibility.ang * _p_f=(ksc_settings_compatibility.ang*)((byte*)p+60);
                global::Module1.acuq((eka.types.ey*)_p_f,(eka.types.ey*)o);
                *(byte*)((byte*)_p_f+32)=*(byte*)((byte*)o+32);
                *(byte*)((byte*)_p_f+33)=*(byte*)((byte*)o+33);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A PolicyValueeb1704a4 at offset 96. Settings places its next record 116 bytes after this
        /// record starts, so this field spans at most 20 bytes.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueeb1704a4 UserPassword
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueeb1704a4 r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueeb1704a4(m_holder, ((byte*)p + 96));
                GC.KeepAlive(this);
                return r;
            }
            set
            {
                ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer * p = (ksc_settings_compatibility.kart.ApplicationSettings.ProxyServer*)m_holder.GetValue();
                void * o = value.m_holder.GetValue();
                // Here the routine is Module1.abta, and the copied bytes are 16 and 17 past the
                // field start, which is 112 and 113 from the record start. That follows the
                // smaller layout of this field type.
                ksc_settings_compatibility.ani * _p_f=(ksc_settings_compatibility.ani*)((byte*)p+96);
                global::Module1.abta((eka.types.ez*)_p_f,(eka.types.ez*)o);
                *(byte*)((byte*)_p_f+16)=*(byte*)((byte*)o+16);
                *(byte*)((byte*)_p_f+17)=*(byte*)((byte*)o+17);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (null == (object)obj) return false;
            ProxyServer x = (obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.ProxyServer);
            if (null == (object)x) return false;
            // Compares in declaration order through each wrapper's Equals and stops at the first
            // false, so later fields are not read once one differs. Each side's getters build
            // fresh wrappers for the call.
            bool z = ((this.UseProxy.Equals((x.UseProxy)) && this.BypassForLocalAddresses.Equals((x.BypassForLocalAddresses)) && this.AutoDetectSettings.Equals((x.AutoDetectSettings)) && this.EnableAuthentication.Equals((x.EnableAuthentication)) && this.AuthenticationType.Equals((x.AuthenticationType)) && this.ServerAddress.Equals((x.ServerAddress)) && this.ServerPort.Equals((x.ServerPort)) && this.UserAccount.Equals((x.UserAccount)) && this.UserPassword.Equals((x.UserPassword))));
            // Both objects stay reachable until the comparison, which reads through their raw
            // pointers, is finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return z;
        }
    }
}
