/*
 * Presents a 464-byte native record made of seven DayTimeSpace records, one per weekday from
 * Monday to Sunday, each returned by GetStructField as an object over the same Holder. Setters
 * fetch the day through its getter and call op_Assign on it with value. AppControlAppSettings,
 * ComputerControlSettings and InternetControlUserSettings each embed one of these records.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Day slots start at 16 and step by 64, the Size of DayTimeSpace: Monday 16, Tuesday 80,
    /// Wednesday 144, Thursday 208, Friday 272, Saturday 336 and Sunday 16 + 6 × 64 = 400, whose 64
    /// bytes end at 464.
    /// </summary>
    [NativeStructInfo(Id = 0xFAD5F00, Size = 464)]
    public class WeekTimeSpace2 : PragueStruct
    {
        internal WeekTimeSpace2(IStructHolder holder) : base(holder)
        {
        }

        protected WeekTimeSpace2(uint id) : base(id)
        {
        }

        public WeekTimeSpace2() : base(0xFAD5F00)
        {
        }


        public virtual DayTimeSpace Monday
        {
            get
            {
                // Passes width 64 and ordinal 0; the ordinals follow the weekdays up to 6 for
                // Sunday, and ParentOnCast and RanAwayFromParent are handed on unchanged.
                var ret = NativeInteropCore.GetStructField<WeekTimeSpace2, DayTimeSpace>(Holder, 16UL, 64, 0, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                // Changes Monday by calling op_Assign on the object the getter returns; the
                // property keeps no reference to value, and the other six days work the same way.
                Monday.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual DayTimeSpace Tuesday
        {
            get
            {
                var ret = NativeInteropCore.GetStructField<WeekTimeSpace2, DayTimeSpace>(Holder, 80UL, 64, 1, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Tuesday.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual DayTimeSpace Wednesday
        {
            get
            {
                var ret = NativeInteropCore.GetStructField<WeekTimeSpace2, DayTimeSpace>(Holder, 144UL, 64, 2, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Wednesday.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual DayTimeSpace Thursday
        {
            get
            {
                var ret = NativeInteropCore.GetStructField<WeekTimeSpace2, DayTimeSpace>(Holder, 208UL, 64, 3, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Thursday.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual DayTimeSpace Friday
        {
            get
            {
                var ret = NativeInteropCore.GetStructField<WeekTimeSpace2, DayTimeSpace>(Holder, 272UL, 64, 4, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Friday.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual DayTimeSpace Saturday
        {
            get
            {
                var ret = NativeInteropCore.GetStructField<WeekTimeSpace2, DayTimeSpace>(Holder, 336UL, 64, 5, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Saturday.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        public virtual DayTimeSpace Sunday
        {
            get
            {
                // Offset 400 plus width 64 reaches 464, the record's full Size, so no bytes follow
                // the last day.
                var ret = NativeInteropCore.GetStructField<WeekTimeSpace2, DayTimeSpace>(Holder, 400UL, 64, 6, ParentOnCast, RanAwayFromParent);
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                Sunday.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

    }
}
