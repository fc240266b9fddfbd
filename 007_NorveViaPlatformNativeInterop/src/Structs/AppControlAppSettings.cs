/*
 * Presents one 560-byte native record as a managed object whose properties keep no values of their
 * own. Each accessor calls NativeInteropCore with Holder, the slot's byte offset and its width,
 * and getters also pass the field's ordinal, 0 to 7 in declaration order. Nested records come back
 * as struct objects built over the same Holder, and their setters work through those objects.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Slots run from offset 16: AppID 16+8, AppHash 24+32, AppAlias 56+16, AddTime 72+8, Blocked
    /// 80+4, NewWeekTimeSpace 88+464, Logging 552+4 and AskToBlock 556+4, ending at Size 560; bytes
    /// 84 to 88 are read by no accessor.
    /// </summary>
    [NativeStructInfo(Id = 0xFADAF00, Size = 560)]
    public class AppControlAppSettings : PragueStruct
    {
        /// <summary>
        /// Wraps a holder that already exists, so the properties work on that holder's memory
        /// instead of a new record's.
        /// </summary>
        internal AppControlAppSettings(IStructHolder holder) : base(holder)
        {
        }

        /// <summary>
        /// Lets derived types pass their own struct id to the base instead of this class's id.
        /// </summary>
        protected AppControlAppSettings(uint id) : base(id)
        {
        }

        public AppControlAppSettings() : base(0xFADAF00)
        {
        }


        public virtual ulong AppID
        {
            get
            {
                var ret = NativeInteropCore.GetUint64Property(Holder, 16UL, 8, 0);
                // Keeps this wrapper reachable until the native read has returned, so it cannot be
                // collected while Holder is still in use; every accessor in these classes ends
                // this way.
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetUint64Property(value, Holder, 16UL, 8);
                GC.KeepAlive(this);
            }
        }


        public virtual FileHashMD5 AppHash
        {
            get
            {
                var ret = NativeInteropCore.GetStructField<AppControlAppSettings, FileHashMD5>(Holder, 24UL, 32, 1, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                // Gets the nested record through the getter and calls op_Assign on it with value;
                // the property itself keeps no reference to value.
                AppHash.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual string AppAlias
        {
            get
            {
                var ret = NativeInteropCore.GetStringProperty(Holder, 56UL, 16, 2);
                GC.KeepAlive(this);
                return ret;
            }
            
            set
            {
                NativeInteropCore.SetStringProperty(value, Holder, 56UL, 16);
                GC.KeepAlive(this);
            }
        }


        public virtual DateTime AddTime
        {
            get
            {
                var ret = NativeInteropCore.GetDateTimeProperty(Holder, 72UL, 8, 3);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetDateTimeProperty(value, Holder, 72UL, 8);
                GC.KeepAlive(this);
            }
        }

        public virtual bool Blocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The slot is 4 bytes wide even though the MarshalAs attribute describes the bool
                // as one byte.
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 80UL, 4, 4);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 80UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual WeekTimeSpace2 NewWeekTimeSpace
        {
            get
            {
                var ret = NativeInteropCore.GetStructField<AppControlAppSettings, WeekTimeSpace2>(Holder, 88UL, 464, 5, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                NewWeekTimeSpace.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual bool Logging
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 552UL, 4, 6);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 552UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual bool AskToBlock
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 556UL, 4, 7);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 556UL, 4);
                GC.KeepAlive(this);
            }
        }

    }
}
