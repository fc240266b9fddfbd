/*
 * Wraps a native self-defense record holding three PolicyValuea0fc73cf fields at byte offsets 0, 3
 * and 6, each reached through the holder's raw pointer. The getters return field wrappers built on
 * the same holder at each address. No setters are defined. Equals compares the three fields in
 * order, and Settings exposes this record at its offset 0.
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
    /// The internal constructors pass this fixed id to EkaStruct, and the protected ones forward a
    /// caller-supplied id.
    /// </summary>
    [NativeStructInfo(Id = 1902062469u )]
    public class SelfDefense : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal SelfDefense(IStructHolder holder) : base(holder, 1902062469u ) {}
        /// <summary>
        /// Settings.SelfDefense uses this form with the Settings base address unchanged, because
        /// this record sits at offset 0 there.
        /// </summary>
        internal unsafe SelfDefense(IStructHolder owner, void* pointer) : base(owner, pointer, 1902062469u ) {}
        protected unsafe SelfDefense(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected SelfDefense(IStructHolder holder, uint id) : base(holder, id) {}

        /// <summary>
        /// Typed view of the holder's value; the getters below cast it inline.
        /// </summary>
        internal unsafe ksc_settings_compatibility.kart.ApplicationSettings.SelfDefense* v()
        {
            return (ksc_settings_compatibility.kart.ApplicationSettings.SelfDefense*) m_holder.GetValue();
        }

        /// <summary>
        /// Offset 0. The fields sit 3 bytes apart, and Settings starts its next record at 12, so
        /// the 9 bytes used here sit in a 12-byte slot.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableSelfDefence
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.SelfDefense * p = (ksc_settings_compatibility.kart.ApplicationSettings.SelfDefense*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, p);
                GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableExternalManagement
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.SelfDefense * p = (ksc_settings_compatibility.kart.ApplicationSettings.SelfDefense*)m_holder.GetValue();
                // 3 bytes past the start, right after EnableSelfDefence.
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 3));
                GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf AllowAccessForRemoteAdminTools
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.SelfDefense * p = (ksc_settings_compatibility.kart.ApplicationSettings.SelfDefense*)m_holder.GetValue();
                // 6 bytes past the start; this last field ends at byte 9.
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 6));
                GC.KeepAlive(this);
                return r;
            }
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (null == (object)obj) return false;
            SelfDefense x = (obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.SelfDefense);
            if (null == (object)x) return false;
            // Evaluated left to right with short-circuiting; the extra parentheses do not change
            // that order.
            bool z = ((this.EnableSelfDefence.Equals((x.EnableSelfDefence)) && (this.EnableExternalManagement.Equals((x.EnableExternalManagement)) && (this.AllowAccessForRemoteAdminTools.Equals((x.AllowAccessForRemoteAdminTools))))));
            // Keeps both objects reachable until their raw pointers have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return z;
        }
    }
}
