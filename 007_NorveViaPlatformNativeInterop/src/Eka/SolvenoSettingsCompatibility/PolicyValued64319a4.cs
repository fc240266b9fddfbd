/*
 * Wraps a small native policy value. It holds a 32-bit integer at offset 0, read and written as
 * ScheduleType, with a Mandatory byte at offset 4 and a Locked byte at offset 5. Every accessor
 * works through the holder's pointer and finishes with GC.KeepAlive. MailSchedule exposes this
 * wrapper as its Type field, 8 bytes into its record.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Enums.Schedule;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.Notifications;
    using NorveVia.UI.Framework.Eka.NativeStructs;

    [NativeStructInfo(Id = 3594721700)]
    public class PolicyValued64319a4 : EkaStruct, IUnknownStruct    
    {
        internal PolicyValued64319a4(IStructHolder holder)
            : base(holder, 3594721700)
        {
        }

        internal unsafe PolicyValued64319a4(IStructHolder owner, void *pointer)
            : base(owner, pointer, 3594721700)
        {
        }

        protected unsafe PolicyValued64319a4(IStructHolder owner, void *pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValued64319a4(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's pointer typed as solveno_settings_compatibility.anr, without
        /// KeepAlive, so callers must keep this wrapper reachable while they use it.
        /// </summary>
        internal unsafe solveno_settings_compatibility.anr *v()
        {
            return (solveno_settings_compatibility.anr *)m_holder.GetValue();
        }

        public unsafe ScheduleType Value
        {
            get    
            {
                // No range check is made before the cast, so a stored number outside the named
                // ScheduleType members is returned as is.
                int raw = *(int *)m_holder.GetValue();
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (ScheduleType)raw;
            }
            // Stores the enum's underlying int in the first four bytes; the flag bytes at 4 and 5
            // keep their values.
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
                // Nonzero means true, so a native byte of 2 reads the same as 1.
                bool raw = *((byte *)m_holder.GetValue() + 4 /*0x04*/) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return raw;
            }
            // Writes the single byte at offset 4 and nothing else.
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
                // Locked sits at offset 5 and uses the same zero-or-not test as Mandatory.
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
            PolicyValued64319a4 other = obj as PolicyValued64319a4;
            if (other == null)
            {
                return false;
            }
            bool result;
            // Compares Value, then Mandatory, then Locked, and stops at the first mismatch; flag
            // bytes 1 and 2 are equal here since both read as true.
            if (Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until every field read on each side has finished.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
