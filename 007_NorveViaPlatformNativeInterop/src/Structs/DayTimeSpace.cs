/*
 * Presents one 64-byte native record holding a list of ranges and three groups of settings, each
 * led by a bool flag, through properties that read and write fixed slots of Holder via
 * NativeInteropCore. WeekTimeSpace2 places seven of these records side by side. Getters pass
 * ordinals 0 to 6 in declaration order, and the range list has no setter.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// Layout: UseDayRanges 16+4, DayRanges 24+16, UseDayLimit 40+4, DayLimitInSeconds 44+4,
    /// UseOutage 48+4, OutageRegularityInSeconds 52+4, OutageDurationInSeconds 56+4; bytes 20 to 24
    /// and 60 to 64 are read by no accessor, and the record ends at Size 64.
    /// </summary>
    [NativeStructInfo(Id = 0xFAD5E00, Size = 64)]
    public class DayTimeSpace : PragueStruct
    {
        internal DayTimeSpace(IStructHolder holder) : base(holder)
        {
        }

        protected DayTimeSpace(uint id) : base(id)
        {
        }

        public DayTimeSpace() : base(0xFAD5E00)
        {
        }


        public virtual bool UseDayRanges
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


        public virtual IExtendedList<DayTimeRange2> DayRanges
        {
            get
            {
                // The list slot spans 24 to 40 and holds DayTimeRange2 elements; with no setter,
                // the list is reached only through the returned IExtendedList.
                var ret = NativeInteropCore.GetStructFieldArray<DayTimeRange2>(Holder, 24UL, 16UL, 1);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public virtual bool UseDayLimit
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 40UL, 4, 2);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 40UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual uint DayLimitInSeconds
        {
            get
            {
                // Holds an unsigned 32-bit count, so the largest storable value is 4294967295 and
                // negatives cannot be expressed; the flag at 40 has its own slot and this getter
                // does not read it.
                var ret = NativeInteropCore.GetUint32Property(Holder, 44UL, 4, 3);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetUint32Property(value, Holder, 44UL, 4);
                GC.KeepAlive(this);
            }
        }

        public virtual bool UseOutage
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ret = NativeInteropCore.GetBooleanProperty(Holder, 48UL, 4, 4);
                GC.KeepAlive(this);
                return ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeInteropCore.SetBooleanProperty(value, Holder, 48UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual uint OutageRegularityInSeconds
        {
            get
            {
                var ret = NativeInteropCore.GetUint32Property(Holder, 52UL, 4, 5);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                // Written with the same 4-byte width as the duration at 56, so both values share
                // the same range.
                NativeInteropCore.SetUint32Property(value, Holder, 52UL, 4);
                GC.KeepAlive(this);
            }
        }


        public virtual uint OutageDurationInSeconds
        {
            get
            {
                var ret = NativeInteropCore.GetUint32Property(Holder, 56UL, 4, 6);
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                NativeInteropCore.SetUint32Property(value, Holder, 56UL, 4);
                GC.KeepAlive(this);
            }
        }

    }
}
