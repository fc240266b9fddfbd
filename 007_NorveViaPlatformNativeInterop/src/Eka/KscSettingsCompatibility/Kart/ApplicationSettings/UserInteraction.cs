/*
 * Wraps a native user-interaction record as five PolicyValuea0fc73cf fields at byte offsets 0, 3,
 * 6, 9 and 12, each reached through the holder's raw pointer. Every getter returns a field wrapper
 * built on the same holder at that field's address. No setters are defined. Equals compares the
 * five fields in order and stops at the first difference. Settings exposes this record at its
 * offset 128.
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
    [NativeStructInfo(Id = 3668823992u )]
    public class UserInteraction : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal UserInteraction(IStructHolder holder) : base(holder, 3668823992u ) {}
        /// <summary>
        /// Settings uses this form with its base address plus 128.
        /// </summary>
        internal unsafe UserInteraction(IStructHolder owner, void* pointer) : base(owner, pointer, 3668823992u ) {}
        protected unsafe UserInteraction(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected UserInteraction(IStructHolder holder, uint id) : base(holder, id) {}

        /// <summary>
        /// Typed view of the holder's value; the getters below cast the same pointer inline.
        /// </summary>
        internal unsafe ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction* v()
        {
            return (ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction*) m_holder.GetValue();
        }

        /// <summary>
        /// Offset 0: the wrapper receives the record's base address itself.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableLocalInterface
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction * p = (ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, p);
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// 3 bytes in. The fields sit 3 bytes apart, so the field at position n (counting from 0)
        /// starts at byte 3n.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseSimplifiedInterface
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction * p = (ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 3));
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// Offset 6, which is 3 × 2 for the third field.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableInteractiveMode
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction * p = (ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 6));
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// Offset 9, which is 3 × 3 for the fourth field.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf HideActivityMonitor
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction * p = (ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 9));
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// Offset 12, the last field. It ends at byte 15, inside the 16-byte slot Settings leaves
        /// between its offsets 128 and 144.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf DeleteSuspicious
        {
            get
            {
                ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction * p = (ksc_settings_compatibility.kart.ApplicationSettings.UserInteraction*)m_holder.GetValue();
                NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf r = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, ((byte*)p + 12));
                GC.KeepAlive(this);
                return r;
            }
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (null == (object)obj) return false;
            UserInteraction x = (obj as NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.UserInteraction);
            if (null == (object)x) return false;
            // Short-circuits left to right, so once one field differs the remaining ones are not
            // read.
            bool z = ((this.EnableLocalInterface.Equals((x.EnableLocalInterface)) && this.UseSimplifiedInterface.Equals((x.UseSimplifiedInterface)) && this.EnableInteractiveMode.Equals((x.EnableInteractiveMode)) && this.HideActivityMonitor.Equals((x.HideActivityMonitor)) && this.DeleteSuspicious.Equals((x.DeleteSuspicious))));
            // Keeps both objects reachable until the raw-pointer reads in the comparison have
            // finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return z;
        }
    }
}
