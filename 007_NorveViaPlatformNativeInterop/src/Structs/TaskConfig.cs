/*
 * Adds the task-level fields of a 720-byte native task configuration on top of PolicySettings,
 * with this class's own offsets starting at 48. Scalars use the same Module1 read and write pairs
 * as the profile wrappers. The three nested records (schedule, runas and smode) and
 * AKUnsupportedFields are returned as typed wrappers from their own Module1 getters and are
 * assigned through those wrappers' ActualValue. Profile embeds a whole TaskConfig at its offset
 * 128, and TaskConfigNode adds fields after byte 720.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Wrapper over native task configuration
    /// </summary>
    [NativeStructInfo(Id = 0x00160a00, Size = 720)]
    public class TaskConfig : PolicySettings
    {
        /// <summary>
        /// The running number starts again at 0 in this class, as it does in each class of this
        /// hierarchy.
        /// </summary>
        public virtual UInt32 flags {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 48UL, 4UL, 0UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 48UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// enabled, level, remote and instances take consecutive 4-byte slots at offsets 52, 56, 60
        /// and 64, after flags at 48.
        /// </summary>
        public virtual bool enabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 52UL, 4UL, 1UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 52UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 level {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 56UL, 4UL, 2UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 56UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual bool remote {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 60UL, 4UL, 3UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 60UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 instances {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 64UL, 4UL, 4UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 64UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This field occupies bytes 80 to 248. Its width of 168 equals TaskSchedule's declared
        /// Size, so TaskSchedule's Mode, at that class's offset 16, corresponds to byte 96 of this
        /// record.
        /// </summary>
        public virtual TaskSchedule schedule {
            get
            {
                TaskSchedule retVal;
                var holder = Holder;
                retVal = Module1.vlp(holder, 80UL, 168UL, 5UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                // Setting the property reads the schedule getter first and then writes through
                // that wrapper's ActualValue. No Module1 call in this setter takes offset 80
                // directly.
                this.schedule.ActualValue = value;
                var holder = Holder;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The nested records follow one another without gaps: runas covers 248 to 368, smode 368
        /// to 448, and AKUnsupportedFields 448 to 480.
        /// </summary>
        public virtual TaskRunAs runas {
            get
            {
                TaskRunAs retVal;
                var holder = Holder;
                retVal = Module1.vlo(holder, 248UL, 120UL, 6UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                this.runas.ActualValue = value;
                var holder = Holder;
                GC.KeepAlive(this);
            }
        }
        public virtual TaskSleepingMode smode {
            get
            {
                TaskSleepingMode retVal;
                var holder = Holder;
                retVal = Module1.vln(holder, 368UL, 80UL, 7UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                this.smode.ActualValue = value;
                var holder = Holder;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This is an 8-byte PragueStruct slot at offset 72, just below schedule at 80, read with
        /// vmu and written with vmt like Profile.statistics. It is declared after smode yet sits at
        /// a lower offset, with number 8.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Details.PragueStruct settings {
            get
            {
                NorveVia.Platform.NativeInterop.Details.PragueStruct retVal;
                var holder = Holder;
                retVal = Module1.vmu(holder, 72UL, 8UL, 8UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmt(value,holder, 72UL, 8UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This field ends at 480. No property of this class maps bytes 480 to 719 of the 720-byte
        /// record.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.AKUnsupportedFields AKUnsupportedFields {
            get
            {
                NorveVia.Platform.NativeInterop.Structs.AKUnsupportedFields retVal;
                var holder = Holder;
                retVal = Module1.vlm(holder, 448UL, 32UL, 9UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                this.AKUnsupportedFields.ActualValue = value;
                var holder = Holder;
                GC.KeepAlive(this);
            }
        }
    }
}
