/*
 * Wraps a native kes_platform.licensing.CheckLicenseInstanceInfo that nests two check_info_t
 * blocks and an application_info_t beside trial flags, a trial expiry date, a licensing state and
 * a slot id. Nested getters return CheckInfoT or ApplicationInfoT wrappers built from this
 * object's m_holder and a pointer into this struct, while nested setters hand this struct's field
 * and the given wrapper's native pointer to Module1.pmh or Module1.pmi. Scalar fields are read and
 * written in place, and Equals delegates to the nested wrappers' own Equals for the embedded
 * structs.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 498282048U)]
    public class CheckLicenseInstanceInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Same constructor scheme as the other wrappers: the internal ones fix the id from the
        /// NativeStructInfo attribute, the protected ones accept another.
        /// </summary>
        internal CheckLicenseInstanceInfo(IStructHolder holder) : base(holder, 498282048U)
        {
        }
        internal unsafe CheckLicenseInstanceInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 498282048U)
        {
        }
        protected unsafe CheckLicenseInstanceInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected CheckLicenseInstanceInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe kes_platform.licensing.CheckLicenseInstanceInfo* v()
        {
            return (kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue();
        }
        public unsafe CheckInfoT ActiveLicenseCheckInfo
        {
            get
            {
                // Passes the struct's base address, not a field address, so the returned
                // CheckInfoT views the start of this struct; ReserveLicenseCheckInfo below passes
                // the address of reserve_license_check_info instead.
                kes_platform.licensing.CheckLicenseInstanceInfo* value = (kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue();
                CheckInfoT result = new CheckInfoT(m_holder, (void*)value);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // A null value throws NullReferenceException here before any native call;
                // otherwise Module1.pmh receives this struct's base address as a check_info_t
                // pointer and the value's pointer.
                void* value2 = value.m_holder.GetValue();
                Module1.pmh((kes_platform.licensing.check_info_t*)m_holder.GetValue(), (kes_platform.licensing.check_info_t*)value2);
                GC.KeepAlive(this);
                // Keeps value alive until Module1.pmh has finished with its pointer.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        public unsafe CheckInfoT ReserveLicenseCheckInfo
        {
            get
            {
                kes_platform.licensing.CheckLicenseInstanceInfo* value = (kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue();
                CheckInfoT result = new CheckInfoT(m_holder, (void*)(&value->reserve_license_check_info));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                Module1.pmh(&((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->reserve_license_check_info, (kes_platform.licensing.check_info_t*)value2);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        public unsafe bool TrialHasBeenActivated
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The native bool is returned as is; MarshalAs U1 on the accessors marks it as a
                // one-byte bool wherever the method is marshalled.
                bool trial_has_been_activated = ((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->trial_has_been_activated;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return trial_has_been_activated;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->trial_has_been_activated = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe DateTime TrialExpirationDate
        {
            get
            {
                datetime_t trial_expiration_date = ((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->trial_expiration_date;
                DateTime result = Module1.piw(trial_expiration_date);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe bool IsTrialPeriodOver
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool is_trial_period_over = ((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->is_trial_period_over;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return is_trial_period_over;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->is_trial_period_over = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe ApplicationInfoT ApplicationInfo
        {
            get
            {
                kes_platform.licensing.CheckLicenseInstanceInfo* value = (kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue();
                // The returned ApplicationInfoT points at the application_info field inside this
                // struct, so its strings and lists are read from this memory.
                ApplicationInfoT result = new ApplicationInfoT(m_holder, (void*)(&value->application_info));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                Module1.pmi(&((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->application_info, (kes_platform.licensing.application_info_t*)value2);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        public unsafe uint LicensingState
        {
            get
            {
                // Native int exposed as uint through an unchecked cast, so -1 reads as 4294967295
                // and the setter maps it back.
                int result = ((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->licensing_state;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                ((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->licensing_state = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe string SlotId
        {
            get
            {
                // Copies the slot id into a new managed string; there is no setter.
                string result = new string(Module1.aavj(&((kes_platform.licensing.CheckLicenseInstanceInfo*)m_holder.GetValue())->slot_id));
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
            CheckLicenseInstanceInfo checkLicenseInstanceInfo = obj as CheckLicenseInstanceInfo;
            if (checkLicenseInstanceInfo == null)
            {
                return false;
            }
            // Nested structs compare through their own Equals, which read both sides' live memory;
            // == handles the rest, and && stops at the first difference.
            bool result = ActiveLicenseCheckInfo.Equals(checkLicenseInstanceInfo.ActiveLicenseCheckInfo) && ReserveLicenseCheckInfo.Equals(checkLicenseInstanceInfo.ReserveLicenseCheckInfo) && TrialHasBeenActivated == checkLicenseInstanceInfo.TrialHasBeenActivated && TrialExpirationDate == checkLicenseInstanceInfo.TrialExpirationDate && IsTrialPeriodOver == checkLicenseInstanceInfo.IsTrialPeriodOver && ApplicationInfo.Equals(checkLicenseInstanceInfo.ApplicationInfo) && LicensingState == checkLicenseInstanceInfo.LicensingState && SlotId == checkLicenseInstanceInfo.SlotId;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
