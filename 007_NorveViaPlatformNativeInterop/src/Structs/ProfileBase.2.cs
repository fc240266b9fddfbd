/*
 * Maps the base part of the native profile record, 120 bytes according to its NativeStructInfo,
 * onto typed properties that Profile inherits and extends. Each accessor loads Holder into a local
 * and hands it to the Module1 routine for that field type, together with a byte offset, a byte
 * width and, on reads, a running number. It then calls GC.KeepAlive(this). UInt32 fields use vms
 * and vmr, 16-byte strings use vmo and vmn, and booleans use vmq and vmp. The three constructors
 * build a wrapper from an existing IStructHolder, from an id supplied by a subclass, or with the
 * default id 0x00160c00, which matches the attribute.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Wrapper over native class ProfileBase
    /// </summary>
    [NativeStructInfo(Id = 0x00160c00, Size = 120)]
    public class ProfileBase : PragueStruct
    {
        /// <summary>
        /// It's an internal constructor from IStructHolder
        /// </summary>
        /// <param name="holder">The internal wrapper of pointer</param>
        internal ProfileBase(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// It's an internal constructor with an custom id
        /// </summary>
        /// <param name="id"></param>
        protected ProfileBase(UInt32 id) : base(id)
        {
        }
        /// <summary>
        /// Standard constructor
        /// </summary>
        public ProfileBase() : base(0x00160c00)
        {
        }
        /// <summary>
        /// Mapped fields start at offset 16, and no property here covers bytes 0 to 15. id is the
        /// first field, with running number 0, and it occupies bytes 16 to 19.
        /// </summary>
        public virtual UInt32 id {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 16UL, 4UL, 0UL);
                // This must come after the native call. Without it, the object could become
                // unreachable once Holder has been read and be collected while the call is still
                // running.
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 16UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Three 16-byte string slots follow one after another: type at 24, name at 40 and
        /// description at 56, ending at 72. Bytes 20 to 23, after id, have no property.
        /// </summary>
        public virtual string type {
            get
            {
                string retVal;
                var holder = Holder;
                retVal = Module1.vmo(holder, 24UL, 16UL, 1UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmn(value,holder, 24UL, 16UL);
                GC.KeepAlive(this);
            }
        }
        public virtual string name {
            get
            {
                string retVal;
                var holder = Holder;
                retVal = Module1.vmo(holder, 40UL, 16UL, 2UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmn(value,holder, 40UL, 16UL);
                GC.KeepAlive(this);
            }
        }
        public virtual string description {
            get
            {
                string retVal;
                var holder = Holder;
                retVal = Module1.vmo(holder, 56UL, 16UL, 3UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmn(value,holder, 56UL, 16UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// From offset 72 onward every field is 4 bytes wide, so the offsets step by 4 up to
        /// skipSettingsUpgrade at 112.
        /// </summary>
        public virtual UInt32 origin {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 72UL, 4UL, 4UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 72UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Booleans are read with vmq and written with vmp at a width of 4. The MarshalAs U1
        /// attributes describe a one-byte boolean on the accessor signatures only.
        /// </summary>
        public virtual bool persistent {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 76UL, 4UL, 5UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 76UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// The running number follows declaration order, but the offsets do not. delayedStart has
        /// number 6 and sits at offset 100, which is beyond ServiceId, numbered 8 at offset 80.
        /// Changing one of these literals does not change the other.
        /// </summary>
        public virtual bool delayedStart {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 100UL, 4UL, 6UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 100UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual bool disableAutostart {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 104UL, 4UL, 7UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 104UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Offsets 80 to 96 hold ServiceId, admflags, lastErr, state and notforshell, in that
        /// order, each 4 bytes wide.
        /// </summary>
        public virtual UInt32 ServiceId {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 80UL, 4UL, 8UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 80UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 admflags {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 84UL, 4UL, 9UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 84UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 lastErr {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 88UL, 4UL, 10UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 88UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// state sits at offset 92 with number 11, as a plain UInt32; this wrapper applies no range
        /// check before vmr writes it.
        /// </summary>
        public virtual UInt32 state {
            get
            {
                UInt32 retVal;
                var holder = Holder;
                retVal = Module1.vms(holder, 92UL, 4UL, 11UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmr(value,holder, 92UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This field fills offset 96, between state at 92 and delayedStart at 100, even though it
        /// is declared after both.
        /// </summary>
        public virtual bool notforshell {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 96UL, 4UL, 12UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 96UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// useEkaStorage at 108 and skipSettingsUpgrade at 112 sit above disableAutostart at 104
        /// and carry numbers 13 and 14.
        /// </summary>
        public virtual bool useEkaStorage {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 108UL, 4UL, 13UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 108UL, 4UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// This is the highest mapped slot, bytes 112 to 116, with number 14. Bytes 116 to 119
        /// remain before the 120-byte Size, after which Profile's first field begins.
        /// </summary>
        public virtual bool skipSettingsUpgrade {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal;
                var holder = Holder;
                retVal = Module1.vmq(holder, 112UL, 4UL, 14UL);
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var holder = Holder;
                Module1.vmp(value,holder, 112UL, 4UL);
                GC.KeepAlive(this);
            }
        }
    }
}
