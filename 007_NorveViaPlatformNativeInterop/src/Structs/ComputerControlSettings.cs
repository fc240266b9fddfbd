/*
 * Presents a 504-byte native record with a switch, a week schedule, two flags and a time, each
 * property reading or writing a fixed slot of Holder through NativeInteropCore. The schedule is a
 * WeekTimeSpace2 built over the same Holder, and its setter works through that object with
 * op_Assign. Getters pass ordinals 0 to 4 in declaration order.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Layout: Enabled 16+4, WeekTimeSpace 24+464, AskToBlock 488+4, EnabledBlockTillTime 492+4,
    /// BlockTillTime 496+8, ending at Size 504; 24 + 464 gives the 488 where AskToBlock starts, and
    /// bytes 20 to 24 are read by no accessor.
    /// </summary>
    [NativeStructInfo(Id = 0xFADB100, Size = 504)]
    public class ComputerControlSettings : PragueStruct
    {
        internal ComputerControlSettings(IStructHolder holder) : base(holder)
        {
        }

        protected ComputerControlSettings(uint id) : base(id)
        {
        }

        public ComputerControlSettings() : base(0xFADB100)
        {
        }


        public virtual bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 16UL, 4, 0);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 16UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual WeekTimeSpace2 WeekTimeSpace
        {
            get
            {
                var ret = NativeInteropCore.GetStructField<ComputerControlSettings, WeekTimeSpace2>(Holder, 24UL, 464, 1, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                // Refers to this class's WeekTimeSpace property, not a type, so the setter first
                // reads the nested record through the getter and then calls op_Assign on it with
                // value.
                WeekTimeSpace.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual bool AskToBlock
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 488UL, 4, 2);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 488UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual bool EnabledBlockTillTime
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 492UL, 4, 3);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 492UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual DateTime BlockTillTime
        {
            get
            {
                // The 8-byte slot at 496 is the last one in the record; GetDateTimeProperty turns
                // it into a DateTime.
                var ret = NativeInteropCore.GetDateTimeProperty(Holder, 496UL, 8, 4);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetDateTimeProperty(value, Holder, 496UL, 8);
                GC.KeepAlive(this);
            }
        }
    }
}
