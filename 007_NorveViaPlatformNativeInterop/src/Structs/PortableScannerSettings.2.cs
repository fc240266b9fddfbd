/*
 * Maps a 1168-byte task settings block that mixes plain fields with three embedded settings
 * blocks. Strings, bools and the byte list go through Holder at fixed offsets, and getters add
 * slot indices 0 to 13. Each embedded block is fetched by a getter that is given that block's full
 * width. Assigning an embedded block calls op_Assign on the object the getter returns rather than
 * writing through Holder. Each slot is laid out so that it ends where the next one starts, apart
 * from a few unmapped gaps.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using NorveVia.Platform.NativeInterop.Details;
    using System;
    using System.Runtime.InteropServices;

    [NativeStructInfo(Id = 0x27E2145B, Size = 1168)]
    public unsafe partial class PortableScannerSettings : TaskSettings
    {
        public virtual string path
        {
            get
            {
                // Fields of this class start at offset 64 with index 0. This string occupies 64 to
                // 80, where useRtn begins.
                string __ret = vmo(Holder, 64, 16, 0);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmn(value, Holder, 64, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual bool useRtn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 80, 4, 1);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 80, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual string rtnPin
        {
            get
            {
                // rtnPin and newRtnPin are separate 16-byte slots at 88 and 104, and nothing here
                // compares or links them.
                string __ret =  vmo(Holder, 88, 16, 2);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmn(value, Holder, 88, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual string newRtnPin
        {
            get
            {
                string __ret =  vmo(Holder, 104, 16, 3);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmn(value, Holder, 104, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual bool verifyScanner
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 120, 4, 4);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 120, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool restoreFileAttributes
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 124, 4, 5);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 124, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual OnDemandSettings settings
        {
            get
            {
                // The width of 648 equals the Size declared for OnDemandSettings, so the embedded
                // block spans 128 to 776, where useOds starts.
                OnDemandSettings __ret =  viy(Holder, 128, 648, 6);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                // Calls the getter to obtain the embedded object and passes the value to its
                // op_Assign, so the property itself is never rebound. What happens on a null value
                // is decided by op_Assign.
                settings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        public virtual bool useOds
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 776, 4, 7);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 776, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual OvalScanTaskSettings ovalSettings
        {
            get
            {
                // The 248 bytes from 784 end at 1032, the useOval slot. Since useOds ends at 776 +
                // 4 = 780, bytes 780 to 783 are not mapped.
                OvalScanTaskSettings __ret =  vix(Holder, 784, 248, 8);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                ovalSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        public virtual bool useOval
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 1032, 4, 9);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 1032, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual TrafficCaptureSettings trafficCaptureSettings
        {
            get
            {
                // The 88 bytes from 1040 end at 1128, the useTrafficCapture slot.
                TrafficCaptureSettings __ret =  viw(Holder, 1040, 88, 10);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                trafficCaptureSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        public virtual bool useTrafficCapture
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 1128, 4, 11);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 1128, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual IExtendedList<byte> licenseData
        {
            get
            {
                // This property is read-only, so the byte list occupying 1136 to 1152 cannot be
                // replaced through it.
                IExtendedList<byte> __ret =  vmg(Holder, 1136, 16, 12);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public virtual string customTempDirectory
        {
            get
            {
                // This is the last field: 1152 + 16 = 1168, the declared Size.
                string __ret =  vmo(Holder, 1152, 16, 13);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmn(value, Holder, 1152, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
