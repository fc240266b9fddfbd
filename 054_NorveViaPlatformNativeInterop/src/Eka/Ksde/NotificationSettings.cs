using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // =================================================
    // Notification settings.
    // ksde::NOTIFICATION_SETTINGS
    // 641045980u
    // =================================================
    [NativeStructInfo(Id=641045980u)]
    public class NotificationSettings: NorveVia.Platform.NativeInterop.Details.EkaStruct,NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Constructor for v1 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="holder">Struct holder.</param>
        internal NotificationSettings(IStructHolder holder): base(holder, 641045980u) { }

        /// <summary>
        /// Constructor for v2 structure allocated by EVA. Don't use it directly!
        /// </summary>
        /// <param name="owner">Struct holder of the parent structure.</param>
        /// <param name="pointer">Pointer to the structure in the memory.</param>
        unsafe internal NotificationSettings(IStructHolder owner, void * pointer): base(owner, pointer, 641045980u) { }

        /// <summary>
        /// Lets a derived wrapper pass its own struct id while still pointing into memory owned by
        /// a parent holder.
        /// </summary>
        unsafe protected NotificationSettings(IStructHolder owner, void * pointer, uint id): base(owner, pointer, id) { }

        /// <summary>
        /// Lets a derived wrapper pass its own struct id for a holder that owns the whole
        /// structure.
        /// </summary>
        protected NotificationSettings(IStructHolder holder, uint id): base(holder, id) { }

        /// <summary>
        /// Typed view of the same memory the offset-based accessors read; any change to the native
        /// layout must keep both in step.
        /// </summary>
        unsafe internal global::ksde.NotificationSettings * v()
        {
            return (global::ksde.NotificationSettings *)this.m_holder.GetValue();
        }

        /// <summary>
        /// LicenseExpireSoonStartDays
        /// </summary>
        public unsafe uint LicenseExpireSoonStartDays{
            get
            {
                // The field sits at offset 0 and is read as a signed int, then cast, so a stored
                // bit pattern above int.MaxValue comes back as the same large uint.
                var tmp_value = *(int *)this.m_holder.GetValue();
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                // Example: a stored -1 is returned as 4294967295, since the cast keeps the bits
                // unchanged.
                return (uint)tmp_value;
            }
            // The uint is written back as an int with the same bits, so values round-trip exactly
            // in both directions.
            set
            {
                *(int *)this.m_holder.GetValue() = (int)value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// CommercialLicenseExpireVerySoonStartDays
        /// </summary>
        public unsafe uint CommercialLicenseExpireVerySoonStartDays{
            get
            {
                // Second 4-byte field at offset 4, directly after LicenseExpireSoonStartDays.
                var tmp_value = *(int *)((byte *)this.m_holder.GetValue()+4);
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)tmp_value;
            }
            set
            {
                *(int *)((byte *)this.m_holder.GetValue()+4) = (int)value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// TrialLicenseExpireVerySoonStartDays
        /// </summary>
        public unsafe uint TrialLicenseExpireVerySoonStartDays{
            get
            {
                // Third 4-byte field at offset 8; the three day counts together take 12 bytes.
                var tmp_value = *(int *)((byte *)this.m_holder.GetValue()+8);
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)tmp_value;
            }
            set
            {
                *(int *)((byte *)this.m_holder.GetValue()+8) = (int)value;
                // keep owner alive
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns><b>true </b>if the specified object  is equal to the current object; otherwise, false.</returns>
        /// <param name="obj">The object to compare with the current object.</param>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Comparison is by field values, not by reference, so two wrappers over different
            // memory with equal day counts are equal.
            if(obj == null)
            {
                return false;
            }
            // A derived wrapper type also passes this check, because the cast accepts subclasses.
            var other = obj as NotificationSettings;
            if(other == null)
            {
                return false;
            }
            var thisValue = this;
            var otherValue = (NotificationSettings)other;
            bool result =
            (thisValue.LicenseExpireSoonStartDays==otherValue.LicenseExpireSoonStartDays)
            && (thisValue.CommercialLicenseExpireVerySoonStartDays==otherValue.CommercialLicenseExpireVerySoonStartDays)
            && (thisValue.TrialLicenseExpireVerySoonStartDays==otherValue.TrialLicenseExpireVerySoonStartDays);
            // keep owner alive
            GC.KeepAlive(this);
            // Keeps the other wrapper alive until its fields have been read, so its native memory
            // is not released mid-comparison.
            GC.KeepAlive(obj);
            return result;
        }
    }
}
