/*
 * Extends ProfileBase with properties for the part of the native Profile record that lies after
 * the base. Each getter and setter loads Holder, passes it with a byte offset, a byte width and,
 * on reads, a running number to a Module1 routine chosen by the field type, then calls
 * GC.KeepAlive(this). Offsets begin at 120, which is ProfileBase's declared Size. The last field,
 * relation, ends at 904 + 16 = 920, the Size in this class's NativeStructInfo. The nested Profile1
 * record is returned as a typed wrapper, and its setter copies through that wrapper instead of
 * writing at an offset.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Wrapper over native class Profile
    /// </summary>
    [NativeStructInfo(Id = 0x00160d00, Size = 920)]
    public class Profile : ProfileBase
    {
        /// <summary>
        /// This is the first field of this class, at offset 120, directly after the 120-byte base.
        /// The running number starts again at 0 even though ProfileBase already uses 0 through 14,
        /// so it counts per class and not per record.
        /// </summary>
        public virtual UInt32 flags {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                // A UInt32 field is read with vms and written with vmr, using offset 120 and width
                // 4.
                retVal = Module1.vms(holder, 120UL, 4UL, 0UL);
                // This call comes after the native read, so the wrapper stays reachable for the
                // whole call and cannot be collected while its holder is still in use.
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 120UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This is an embedded TaskConfig spanning bytes 128 to 848. Its width of 720 equals
        /// TaskConfig's declared Size. Bytes 124 to 127, between flags and this field, are not
        /// mapped by any property.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.TaskConfig Profile1 {
            get
            {
                NorveVia.Platform.NativeInterop.Structs.TaskConfig retVal;
                var holder = Holder;
                retVal = Module1.vlk(holder, 128UL, 720UL, 1UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                // Assignment goes through the wrapper that the getter returns, by setting its
                // ActualValue, rather than through a Module1 write at an offset. As a result,
                // every set first runs the getter.
                this.Profile1.ActualValue = value;
                var holder = Holder;
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This is a generic PragueStruct slot of only 8 bytes at offset 848, read with vmu and
        /// written with vmt, unlike the 720-byte typed Profile1 above.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Details.PragueStruct statistics {
            get
            {
                NorveVia.Platform.NativeInterop.Details.PragueStruct retVal;
                var holder = Holder;
                retVal = Module1.vmu(holder, 848UL, 8UL, 2UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmt(value,holder, 848UL, 8UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Strings take 16 bytes each and use the vmo and vmn pair; this one covers bytes 856 to
        /// 872.
        /// </summary>
        public virtual string components {
            get
            {
                string retVal;
                var holder = Holder;
                retVal = Module1.vmo(holder, 856UL, 16UL, 3UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmn(value,holder, 856UL, 16UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// idSettings and idStatistics are adjacent UInt32 slots at offsets 872 and 876, with
        /// running numbers 4 and 5.
        /// </summary>
        public virtual UInt32 idSettings {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 872UL, 4UL, 4UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 872UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 idStatistics {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 876UL, 4UL, 5UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 876UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The boolean occupies a 4-byte slot at offset 880, while its accessors carry MarshalAs
        /// U1, the one-byte boolean marshaling form. vmq reads the value and vmp writes it.
        /// </summary>
        public virtual bool singleton {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 880UL, 4UL, 6UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 880UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual bool eventsDeleted {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 884UL, 4UL, 7UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 884UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// creationDate, lastModified and lastCompleted are consecutive UInt32 slots at offsets
        /// 888, 892 and 896, with running numbers 8 to 10.
        /// </summary>
        public virtual UInt32 creationDate {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 888UL, 4UL, 8UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 888UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 lastModified {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 892UL, 4UL, 9UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 892UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 lastCompleted {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 896UL, 4UL, 10UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 896UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This is the last field, covering bytes 904 to 920, which brings the record to its
        /// declared Size. Bytes 900 to 903, after lastCompleted, have no property.
        /// </summary>
        public virtual string relation {
            get
            {
                string retVal;
                var holder = Holder;
                retVal = Module1.vmo(holder, 904UL, 16UL, 11UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmn(value,holder, 904UL, 16UL);
                GC.KeepAlive(this);
            }
        }
    }
}
