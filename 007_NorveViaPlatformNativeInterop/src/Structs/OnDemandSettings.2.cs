/*
 * Extends the ScanObjects layout with scan options, stored from offset 520 up to a declared size
 * of 648. Each property reads and writes its value through Holder at a fixed offset and width.
 * Getters also pass a slot index that restarts at 0 here, so it counts only the properties
 * declared in this class. Most fields are bools or raw uints packed into consecutive 4-byte slots,
 * but three bools take one byte. One range of offsets is skipped entirely. Every accessor ends
 * with GC.KeepAlive(this), so the object stays reachable until the Holder call completes.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using NorveVia.Platform.NativeInterop.Details;
    using System;
    using System.Runtime.InteropServices;

    [NativeStructInfo(Id = 0xBF7E5000, Size = 648)]
    public unsafe partial class OnDemandSettings : ScanObjects
    {
        public virtual bool ScanNTFSStreams
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The first field of this class sits at 520 with index 0. From here to index 18,
                // slot n sits at 520 + 4n; for example, index 5 (UserControl) is at 520 + 20 =
                // 540.
                bool __ret =  vmq(Holder, 520, 4, 0);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The setter repeats the getter's offset and width but omits the slot index.
                vmp(value, Holder, 520, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool CountProgress
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 524, 4, 1);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 524, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool SyncPostponeProcess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 528, 4, 2);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 528, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool RootkitScan
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 532, 4, 3);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 532, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool DeepRootkitScan
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 536, 4, 4);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 536, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UserControl
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 540, 4, 5);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 540, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseMultiThreading
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 544, 4, 6);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 544, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool FullScanLevelRequired
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 548, 4, 7);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 548, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool AllowAbs
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 552, 4, 8);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 552, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool ThinOutFilesWithAbs
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 556, 4, 9);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 556, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseDriveType
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 560, 4, 10);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 560, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint ProfileType
        {
            get
            {
                // This uint sits between bool slots and follows the same pattern: index 11 gives
                // 520 + 44 = 564.
                uint __ret =  vms(Holder, 564, 4, 11);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 564, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseMultiCleanup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 568, 4, 12);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 568, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint IoTuningFlags
        {
            get
            {
                // The value is returned and stored as a raw uint, and no bit of it is interpreted
                // here.
                uint __ret =  vms(Holder, 572, 4, 13);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 572, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool EnableStopMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool __ret =  vmq(Holder, 576, 4, 14);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 576, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint StopMode
        {
            get
            {
                // Nothing in this class ties StopMode to EnableStopMode; each is read and written
                // on its own. Index 15 lands at 520 + 60 = 580.
                uint __ret =  vms(Holder, 580, 4, 15);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 580, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool ResolvePathCaseInScanObjects
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This bool is one byte wide (offset 584, width 1), unlike the 4-byte bools above.
                // The next field still starts at 588, which leaves bytes 585 to 587 unmapped and
                // keeps the 520 + 4n pattern for indices 17 and 18.
                bool __ret =  vmq(Holder, 584, 1, 16);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 584, 1);
                GC.KeepAlive(this);
            }
        }
        public virtual uint ScanProfileId
        {
            get
            {
                uint __ret =  vms(Holder, 588, 4, 17);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                vmr(value, Holder, 588, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseCpuLimit
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Index 18 at 592 is the last slot to fit the 520 + 4n pattern; its 4 bytes end at
                // 596.
                bool __ret =  vmq(Holder, 592, 4, 18);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 592, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool ScanResourceFork
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Offsets jump from 596 to 632, so no property in this class covers bytes 596
                // through 631. Index 19 would be 596 under the earlier pattern, which is why this
                // offset cannot be derived from the index.
                bool __ret =  vmq(Holder, 632, 4, 19);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 632, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool EnableMountPointDiscovery
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This is a 4-byte slot at 636, ending at 640, where the one-byte fields begin.
                bool __ret =  vmq(Holder, 636, 4, 20);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 636, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool AutoAddAssociatedProfilePaths
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Offsets 640 and 641 hold adjacent one-byte bools, each with width 1.
                bool __ret =  vmq(Holder, 640, 1, 21);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 640, 1);
                GC.KeepAlive(this);
            }
        }
        public virtual bool CheckPathVisibilityForUser
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This is the last field: 641 + 1 = 642, so bytes 642 to 647 below the declared
                // Size of 648 are not mapped here.
                bool __ret =  vmq(Holder, 641, 1, 22);
                GC.KeepAlive(this);
                return __ret;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                vmp(value, Holder, 641, 1);
                GC.KeepAlive(this);
            }
        }
    }
}
