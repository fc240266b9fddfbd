/*
 * Wraps a small native policy value. It holds a 32-bit integer at offset 0, read and written as
 * ScheduleMode, plus a Mandatory byte at offset 4 and a Locked byte at offset 5. Each accessor
 * reads or writes through the holder's pointer and then calls GC.KeepAlive. MailSchedule uses this
 * wrapper for its Mode field at the start of its record.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Enums.Schedule;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications;
    using NorveVia.UI.Framework.Eka.NativeStructs;

    [NativeStructInfo(Id = 3589205944)]
    public class PolicyValued5eeefb8 : EkaStruct, IUnknownStruct    
    {
        internal PolicyValued5eeefb8(IStructHolder holder)
            : base(holder, 3589205944)
        {
        }

        internal unsafe PolicyValued5eeefb8(IStructHolder owner, void *pointer)
            : base(owner, pointer, 3589205944)
        {
        }

        protected unsafe PolicyValued5eeefb8(IStructHolder owner, void *pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValued5eeefb8(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer typed as solveno_settings_compatibility.anq, with no
        /// KeepAlive, so the caller has to keep this wrapper reachable while using it.
        /// </summary>
        internal unsafe solveno_settings_compatibility.anq *v()
        {
            return (solveno_settings_compatibility.anq *)m_holder.GetValue();
        }

        public unsafe ScheduleMode Value
        {
            get    
            {
                // The raw int becomes a ScheduleMode without validation, so an unnamed number such
                // as 99 would still come back as 99.
                int raw = *(int *)m_holder.GetValue();
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (ScheduleMode)raw;
            }
            // Writes the enum's int into bytes 0 to 3 and leaves the flag bytes as they are.
            set
            {
                *(int *)m_holder.GetValue() = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe bool Mandatory
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                // Only a zero byte reads as false; any other value, for example 0xFF, reads as
                // true.
                bool raw = *((byte *)m_holder.GetValue() + 4 /*0x04*/) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return raw;
            }
            // Writes just the byte at offset 4; Value and Locked are unaffected.
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                *(bool *)((byte *)m_holder.GetValue() + 4 /*0x04*/) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe bool Locked
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                // Locked is stored in the byte at offset 5, directly after Mandatory.
                bool raw = *((byte *)m_holder.GetValue() + 5 /*0x05*/) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return raw;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                *(bool *)((byte *)m_holder.GetValue() + 5 /*0x05*/) = value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            PolicyValued5eeefb8 other = obj as PolicyValued5eeefb8;
            if (other == null)
            {
                return false;
            }
            bool result;
            // Equal only when Value, Mandatory and Locked all match, checked in that order; flag
            // bytes 1 and 3 compare equal because both read as true.
            if (Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until the field reads on each side are done.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
