/*
 * Gives managed access to a native MailSchedule record under type id 658848708u, or under an id
 * that a derived class passes in. The constructors attach the wrapper to a holder, either alone or
 * with a native address. GetNativePointer and the Mode getter reinterpret the address from
 * GetNativeValue. Equals walks eighteen schedule fields in order and stops at the first one that
 * differs.
 */
using NativeLayouts.types;
using ksc_settings_compatibility;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    [NativeStructInfo(Id = 658848708u)]
    public partial class MailSchedule : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds to a holder alone and stamps the fixed type id.
        /// </summary>
        internal MailSchedule(IStructHolder holder) : base(holder, 658848708u)
        {
        }

        /// <summary>
        /// Binds to a given native address under the owning holder, as nested wrappers are built in
        /// this document.
        /// </summary>
        internal unsafe MailSchedule(IStructHolder owner, void* pointer) : base(owner, pointer, 658848708u)
        {
        }

        /// <summary>
        /// The protected overloads let subclasses reuse the binding with their own id.
        /// </summary>
        protected unsafe MailSchedule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected MailSchedule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// No check is made on the cast; callers rely on the wrapper having been constructed for
        /// this layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.ApplicationSettings.MailSchedule* GetNativePointer()
        {
            ksc_settings_compatibility.ApplicationSettings.MailSchedule* result = (ksc_settings_compatibility.ApplicationSettings.MailSchedule*)GetNativeValue();
            return result;
        }

        public unsafe PolicyValue215a0961 Mode
        {
            get
            {
                ksc_settings_compatibility.ApplicationSettings.MailSchedule* ptr = (ksc_settings_compatibility.ApplicationSettings.MailSchedule*)(void*)GetNativeValue();
                // Mode wraps this record's start address and shares m_holder. Each read returns a
                // new wrapper instance over that same address.
                PolicyValue215a0961 result = new PolicyValue215a0961(m_holder, ptr);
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
            // Objects of unrelated types become null here and are rejected without an exception.
            MailSchedule mailSchedule = obj as MailSchedule;
            if (mailSchedule == null)
            {
                return false;
            }
            bool result;
            // Eighteen fields are checked left to right, each through its own Equals. For example,
            // if Mode matches but Type differs, only two comparisons run and the result is false.
            if (Mode.Equals(mailSchedule.Mode) && Type.Equals(mailSchedule.Type) && Every.Equals(mailSchedule.Every) && Minutes.Equals(mailSchedule.Minutes) && Hours.Equals(mailSchedule.Hours) && Days.Equals(mailSchedule.Days) && Months.Equals(mailSchedule.Months) && WeekDays.Equals(mailSchedule.WeekDays) && UseTime.Equals(mailSchedule.UseTime) && FirstRunTime.Equals(mailSchedule.FirstRunTime) && LastRunTime.Equals(mailSchedule.LastRunTime) && RaiseIfSkipped.Equals(mailSchedule.RaiseIfSkipped) && StartDelta.Equals(mailSchedule.StartDelta) && PrepareStartDelta.Equals(mailSchedule.PrepareStartDelta) && WorkingTimeout.Equals(mailSchedule.WorkingTimeout) && StartDelay.Equals(mailSchedule.StartDelay) && NeedInternet.Equals(mailSchedule.NeedInternet) && ExtScheduleFlags.Equals(mailSchedule.ExtScheduleFlags))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until every field wrapper has finished with native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
