/*
 * Exposes a native kes_platform.licensing.activation_info_t block, reached through the
 * IStructHolder kept by EkaStruct, as a managed class whose properties read and write its fields
 * in place. Every accessor fetches the raw pointer from m_holder.GetValue() on each call, so
 * values reflect current native memory, and ends with GC.KeepAlive so the wrapper stays reachable
 * until the access is done. The two time fields are read-only and go through Module1.piw to become
 * DateTime values, and Equals compares all five properties.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 54053328U)]
    public class ActivationInfoT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the same fixed id as the NativeStructInfo attribute; the
        /// protected pair let a derived type supply its own id.
        /// </summary>
        internal ActivationInfoT(IStructHolder holder) : base(holder, 54053328U)
        {
        }
        internal unsafe ActivationInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 54053328U)
        {
        }
        protected unsafe ActivationInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected ActivationInfoT(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        /// <summary>
        /// Typed view of the held pointer for interop callers; it is only usable while this wrapper
        /// and its holder are alive.
        /// </summary>
        internal unsafe kes_platform.licensing.activation_info_t* v()
        {
            return (kes_platform.licensing.activation_info_t*)m_holder.GetValue();
        }
        public unsafe int AutoActivationResult
        {
            get
            {
                // Reads the int at the struct's base address, its first four bytes, rather than
                // through a named field; the setter writes that same location.
                int result = *(int*)m_holder.GetValue();
                // KeepAlive after the read keeps this wrapper, and so its holder, from being
                // collected while the raw pointer is still in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(int*)m_holder.GetValue() = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe int AutoUpdateResult
        {
            get
            {
                int result = ((kes_platform.licensing.activation_info_t*)m_holder.GetValue())->autoupdate_result;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ((kes_platform.licensing.activation_info_t*)m_holder.GetValue())->autoupdate_result = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe int ReservedCheckResult
        {
            get
            {
                int reserved_check_result = ((kes_platform.licensing.activation_info_t*)m_holder.GetValue())->reserved_check_result;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return reserved_check_result;
            }
            set
            {
                ((kes_platform.licensing.activation_info_t*)m_holder.GetValue())->reserved_check_result = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe DateTime ActiveLicenseLastAutoUpdateTime
        {
            get
            {
                datetime_t active_license_last_autoupdate_time = ((kes_platform.licensing.activation_info_t*)m_holder.GetValue())->active_license_last_autoupdate_time;
                DateTime result = Module1.piw(active_license_last_autoupdate_time);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe DateTime ReservedCodeLastCheckTime
        {
            get
            {
                datetime_t reserved_check_get_time = ((kes_platform.licensing.activation_info_t*)m_holder.GetValue())->reserved_check_get_time;
                DateTime result = Module1.piw(reserved_check_get_time);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ActivationInfoT activationInfoT = obj as ActivationInfoT;
            if (activationInfoT == null)
            {
                return false;
            }
            // Each property reads live native memory, so two wrappers are equal when their current
            // contents match, even if they view different blocks; an instance of a derived type
            // also passes the as cast.
            bool result = AutoActivationResult == activationInfoT.AutoActivationResult && AutoUpdateResult == activationInfoT.AutoUpdateResult && ReservedCheckResult == activationInfoT.ReservedCheckResult && ActiveLicenseLastAutoUpdateTime == activationInfoT.ActiveLicenseLastAutoUpdateTime && ReservedCodeLastCheckTime == activationInfoT.ReservedCodeLastCheckTime;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
