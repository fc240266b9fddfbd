/*
 * Presents a 488-byte native record of a flag and a week schedule, through properties that read
 * and write Holder via NativeInteropCore. Enabled takes 16+4 and NewWeekTimeSpace 24+464, so the
 * schedule ends exactly at Size 488; bytes 20 to 24 are read by no accessor.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 0xFADB200, Size = 488)]
    public class InternetControlUserSettings : PragueStruct
    {
        internal InternetControlUserSettings(IStructHolder holder) : base(holder)
        {
        }

        protected InternetControlUserSettings(uint id) : base(id)
        {
        }

        public InternetControlUserSettings() : base(0xFADB200)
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


        public virtual WeekTimeSpace2 NewWeekTimeSpace
        {
            get
            {
                var ret = NativeInteropCore.GetStructField<InternetControlUserSettings, WeekTimeSpace2>(Holder, 24UL, 464, 1, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                // Reads the nested schedule through the getter and calls op_Assign on it with
                // value; the property keeps no reference to value.
                NewWeekTimeSpace.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
    }
}
