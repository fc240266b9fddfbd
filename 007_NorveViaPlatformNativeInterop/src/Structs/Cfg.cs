/*
 * Exposes a 512-byte native policy record as typed properties, each bound to a fixed byte offset
 * inside the memory that Holder points to. Scalar getters dereference that memory directly.
 * Setters and every embedded-structure access go through the _Module helpers, which take an offset
 * and a byte width. The offsets used here run from 40 up to 372. The embedded schedule, run-as,
 * sleeping-mode and unsupported-fields blocks sit back to back, each starting where the previous
 * one ends (64+152=216, 216+68=284, 284+68=352).
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 1444352u, Size = 512u)]
    public class Cfg : PolicySettings
    {
        public virtual uint flags
        {
            // Holder is copied to a local, and both it and this are passed to GC.KeepAlive after
            // the raw read, so neither can be collected while the pointer from GetValue is still
            // in use.
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 40); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 40u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual bool enabled
        {
            // Only the first byte of the 4-byte slot is read, and any nonzero value counts as
            // true. The setter writes the full 4 bytes.
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 44) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 44u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint level
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 48); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 48u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual bool remote
        {
            get { var holder = Holder; unsafe { bool result = *(byte*)((nint)holder.GetValue() + 52) != 0; System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteBool(value, Holder, 52u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual uint instances
        {
            get { var holder = Holder; unsafe { var result = *(uint*)((nint)holder.GetValue() + 56); System.GC.KeepAlive(holder); System.GC.KeepAlive(this); return result; } }
            set { _Module.WriteUInt32(value, Holder, 56u, 4u); System.GC.KeepAlive(this); }
        }

        public virtual TaskSchedule schedule
        {
            get { var result = _Module.ReadTaskSchedule(Holder, 64u, 152u, 5u); System.GC.KeepAlive(this); return result; }
            // No offset is given here: the value goes to op_Assign on the wrapper that the getter
            // returns for offset 64.
            set { this.schedule.op_Assign(value); }
        }

        public virtual TaskRunAs runas
        {
            get { var result = _Module.ReadTaskRunAs(Holder, 216u, 68u, 6u); System.GC.KeepAlive(this); return result; }
            set { this.runas.op_Assign(value); }
        }

        /// <summary>Sleeping settings.</summary>
        public virtual TaskSleepingMode smode
        {
            get { var result = _Module.ReadTaskSleepingMode(Holder, 284u, 68u, 7u); System.GC.KeepAlive(this); return result; }
            set { this.smode.op_Assign(value); }
        }

        public virtual PragueStruct settings
        {
            get { var result = _Module.ReadStruct(Holder, 60u, 4u, 8u); System.GC.KeepAlive(this); return result; }
            set { _Module.WriteStruct(value, Holder, 60u, 4u); System.GC.KeepAlive(this); }
        }

        /// <summary>AK unsupported fields</summary>
        public virtual AKUnsupportedFields AKUnsupportedFields
        {
            get { var result = _Module.ReadAKUnsupportedFields(Holder, 352u, 20u, 9u); System.GC.KeepAlive(this); return result; }
            set { this.AKUnsupportedFields.op_Assign(value); }
        }
    }
}
