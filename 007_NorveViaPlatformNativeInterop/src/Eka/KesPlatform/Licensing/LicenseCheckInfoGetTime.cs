/*
 * Wraps a native kes_platform.licensing.LicenseCheckInfoGetTime that holds two timestamps and
 * exposes them as read-only DateTime properties. Each getter copies the datetime_t field out of
 * the pointer from m_holder.GetValue(), converts it with Module1.piw and keeps the wrapper alive
 * until then; Equals compares both values.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 3729250072U)]
    public class LicenseCheckInfoGetTime : EkaStruct, IUnknownStruct
    {
        internal LicenseCheckInfoGetTime(IStructHolder holder) : base(holder, 3729250072U)
        {
        }
        internal unsafe LicenseCheckInfoGetTime(IStructHolder owner, void* pointer) : base(owner, pointer, 3729250072U)
        {
        }
        protected unsafe LicenseCheckInfoGetTime(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected LicenseCheckInfoGetTime(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        /// <summary>
        /// Returns the held pointer typed as the native struct; it may be used only while this
        /// wrapper is alive.
        /// </summary>
        internal unsafe kes_platform.licensing.LicenseCheckInfoGetTime* v()
        {
            return (kes_platform.licensing.LicenseCheckInfoGetTime*)m_holder.GetValue();
        }
        public unsafe DateTime ActiveLicenseGetTime
        {
            get
            {
                datetime_t active_license_get_time = ((kes_platform.licensing.LicenseCheckInfoGetTime*)m_holder.GetValue())->active_license_get_time;
                // The conversion runs on each read, so the result follows the current native value
                // rather than a cached one.
                DateTime result = Module1.piw(active_license_get_time);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe DateTime ReserveLicenseGetTime
        {
            get
            {
                datetime_t reserve_license_get_time = ((kes_platform.licensing.LicenseCheckInfoGetTime*)m_holder.GetValue())->reserve_license_get_time;
                DateTime result = Module1.piw(reserve_license_get_time);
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
            LicenseCheckInfoGetTime licenseCheckInfoGetTime = obj as LicenseCheckInfoGetTime;
            if (licenseCheckInfoGetTime == null)
            {
                return false;
            }
            // Two wrappers are equal when both current timestamps match; a null argument or one
            // that is not a LicenseCheckInfoGetTime yields false.
            bool result = ActiveLicenseGetTime == licenseCheckInfoGetTime.ActiveLicenseGetTime && ReserveLicenseGetTime == licenseCheckInfoGetTime.ReserveLicenseGetTime;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
