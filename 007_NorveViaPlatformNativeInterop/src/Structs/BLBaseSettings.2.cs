/*
 * Exposes a 704-byte native settings block as typed properties on a subclass of TaskSettings. Each
 * accessor hands the wrapper's Holder, a fixed byte offset and a slot width to a Module read or
 * write helper, then calls GC.KeepAlive on the wrapper. Reads also pass a running index, 0 to 63,
 * that follows declaration order. Offsets do not follow declaration order, so to see which bytes a
 * property touches, read the offset argument rather than the property's position in the class.
 * Five nested settings blocks come back as wrapper objects, and assigning one copies field values
 * into the native bytes through op_Assign.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// The 704-byte Size matches the end of the last slot used here: EnableDeviceGuardCompatibility
    /// at 700 plus 4. No property in this class touches an offset below 64.
    /// </summary>
    [NativeStructInfo(Id = 2229248u, Size = 704u)]
    public unsafe class BLBaseSettings : TaskSettings
    {
        /// <summary>
        /// The pattern repeats for every property below. The first number is the byte offset into
        /// Holder and the second is the slot width. On reads only, the third is the index. Here
        /// that is offset 64, width 4 and index 0, the lowest offset this class uses.
        /// </summary>
        public virtual bool RunAtSystemStartup
        {
            // U1 sets a one-byte bool representation for when the accessor itself is marshaled. It
            // is separate from the 4-byte native slot width passed to Module.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 64U, 4U, 0U);
                // KeepAlive keeps the wrapper reachable until the native read has returned.
                // Without it, the object could be collected, or its finalizer run, while Holder is
                // still in use. The same applies to every accessor below.
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The write helpers take only the value, Holder, offset and width, with no index.
                // A property's index therefore matters only on the read path.
                Module.BoolWrite(value, Holder, 64U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 68, index 1. Both numbers follow on directly from RunAtSystemStartup.
        /// </summary>
        public virtual bool EnableSelfProtection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 68U, 4U, 1U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 68U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 72, index 2. Slots 76 and 80 come next in memory, but they belong to EnablePPL
        /// and IsPPLAvailable, which are declared near the end of the class.
        /// </summary>
        public virtual bool AllowServiceStop
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 72U, 4U, 2U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 72U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 84, index 3. It skips past the two PPL slots at 76 and 80.
        /// </summary>
        public virtual bool BatterySafe
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 84U, 4U, 3U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 84U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This is the first UInt32 slot. Like the bools it is 4 bytes wide (88 to 92). Any uint
        /// value goes straight to UInt32Write, with no range check in this code.
        /// </summary>
        public virtual uint BatterySafeLimit
        {
            get
            {
                var value = Module.UInt32Read(Holder, 88U, 4U, 4U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 88U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// QBSpan and QBSpanPeriod sit side by side: bool at 92 with index 5, uint at 96 with index
        /// 6.
        /// </summary>
        public virtual bool QBSpan
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 92U, 4U, 5U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 92U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 96, width 4, index 6, which ends this slot at 100, where QBSize begins.
        /// </summary>
        public virtual uint QBSpanPeriod
        {
            get
            {
                var value = Module.UInt32Read(Holder, 96U, 4U, 6U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 96U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// QBSize (100, index 7) is followed by its uint QBSizeVal (104, index 8), the same
        /// flag-then-value layout as QBSpan.
        /// </summary>
        public virtual bool QBSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 100U, 4U, 7U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 100U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 104, index 8. The slot ends at 108, where FullReport continues the run of 4-byte
        /// slots.
        /// </summary>
        public virtual uint QBSizeVal
        {
            get
            {
                var value = Module.UInt32Read(Holder, 104U, 4U, 8U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 104U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The index is 9 by declaration order, but the offset is 596. That places the slot between
        /// RemovableDrivesAutoScanDisableScanStopping at 592 and Ins_ActivationCode at 600.
        /// </summary>
        public virtual uint Ins_InitMode
        {
            get
            {
                var value = Module.UInt32Read(Holder, 596U, 4U, 9U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 596U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 108, index 10. Both the offset run and the index run resume from QBSizeVal.
        /// </summary>
        public virtual bool FullReport
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 108U, 4U, 10U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 108U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// BasesVeryOldPeriod (112, index 11) and BasesOldPeriod (116, index 12) are adjacent plain
        /// uint slots. Neither accessor checks one against the other.
        /// </summary>
        public virtual uint BasesVeryOldPeriod
        {
            get
            {
                var value = Module.UInt32Read(Holder, 112U, 4U, 11U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 112U, 4U);
                GC.KeepAlive(this);
            }
        }

        public virtual uint BasesOldPeriod
        {
            get
            {
                var value = Module.UInt32Read(Holder, 116U, 4U, 12U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 116U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// EnableNotifications (120, index 13) and EnableNotificationsSound (124, index 14) are
        /// independent slots. Neither accessor reads or changes the other.
        /// </summary>
        public virtual bool EnableNotifications
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 120U, 4U, 13U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 120U, 4U);
                GC.KeepAlive(this);
            }
        }

        public virtual bool EnableNotificationsSound
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 124U, 4U, 14U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 124U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This 4-byte flag at 128 is separate from the nested PasswordProtectionSettings block at
        /// 176. Writing one does not touch the other's bytes.
        /// </summary>
        public virtual bool EnablePswrdProtect
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 128U, 4U, 15U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 128U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 132, index 16, the next 4-byte slot after EnablePswrdProtect.
        /// </summary>
        public virtual bool EnableInteraction
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 132U, 4U, 16U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 132U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 136, index 17, next to EnableInteraction at 132. Each accessor touches only its
        /// own slot.
        /// </summary>
        public virtual bool Interactive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 136U, 4U, 17U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 136U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 140, index 18. This slot ends at 144, where the 24-byte GamingModeSettings block
        /// begins.
        /// </summary>
        public virtual bool DeleteSuspicious
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 140U, 4U, 18U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 140U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Declared at index 19, but LocalStructRead takes no index, so that number never reaches
        /// Module. The block is 104 bytes at 176 and ends at 280, where AskWhenSaveSetting starts.
        /// </summary>
        public virtual PasswordProtectionSettings PasswordProtectionSettings
        {
            get
            {
                // LocalStructRead takes the size before the offset, the reverse of the scalar
                // helpers. Here 104 is the size and 176 the offset.
                var value = Module.LocalStructRead<PasswordProtectionSettings>(Holder, 104U, 176U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                // The setter does not replace a stored reference. It reads the nested wrapper
                // through the getter and calls op_Assign on it with the incoming value, so what
                // lands in native memory is decided by op_Assign.
                this.PasswordProtectionSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 280, index 20. It is the first slot after the 104-byte password block.
        /// </summary>
        public virtual bool AskWhenSaveSetting
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 280U, 4U, 20U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 280U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 284, index 21, in the run of 4-byte flags from 280 to 296.
        /// </summary>
        public virtual bool AskWhenExitApp
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 284U, 4U, 21U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 284U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 288, index 22. It has its own slot and reads no other flag.
        /// </summary>
        public virtual bool AskForParCtl
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 288U, 4U, 22U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 288U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 292, index 23. The slot ends at 296, where the 16-byte OPEP string slot starts.
        /// </summary>
        public virtual bool AskOnUninstall
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 292U, 4U, 23U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 292U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The string slot is 16 bytes wide, 296 to 312, with index 24. StringRead and StringWrite
        /// take the same offset and width arguments as the scalar helpers.
        /// </summary>
        public virtual string OPEP
        {
            get
            {
                var value = Module.StringRead(Holder, 296U, 16U, 24U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.StringWrite(value, Holder, 296U, 16U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// NSettings is 56 bytes at 312, ending at 368 where LimitTrafficOnMeteredConnections sits.
        /// Its index, 25, is not passed to LocalStructRead.
        /// </summary>
        public virtual BLNotifySettings NSettings
        {
            get
            {
                var value = Module.LocalStructRead<BLNotifySettings>(Holder, 56U, 312U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                NSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This nested structure is 96 bytes at 376, ending at 472, where Daldario_ID starts. It
        /// takes index 26.
        /// </summary>
        public virtual ProxySettings ProxySettings
        {
            get
            {
                var value = Module.LocalStructRead<ProxySettings>(Holder, 96U, 376U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                // As with the other nested blocks, assignment goes through op_Assign on the
                // wrapper the getter returns rather than storing value itself.
                this.ProxySettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 488, index 27. This slot starts right after the Daldario_ID string ends (472 +
        /// 16). No property here maps the 4 bytes from 492 to 496.
        /// </summary>
        public virtual bool UseVirtualKdb
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 488U, 4U, 27U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 488U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Report is 80 bytes at 496, ending at 576 where RemovableDrivesAutoScanMode begins. Its
        /// index, 28, is not passed. Like the block at 376, it starts at an offset divisible by 8.
        /// </summary>
        public virtual BLReportSettings Report
        {
            get
            {
                var value = Module.LocalStructRead<BLReportSettings>(Holder, 80U, 496U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Report.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The five removable-drive slots run through consecutive offsets 576 to 596, with indices
        /// 29 to 33 in the same order.
        /// </summary>
        public virtual uint RemovableDrivesAutoScanMode
        {
            get
            {
                var value = Module.UInt32Read(Holder, 576U, 4U, 29U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 576U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 580, index 30. A bool flag between the uint mode at 576 and the uint size limit
        /// at 584.
        /// </summary>
        public virtual bool RemovableDrivesAutoScanCheckSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 580U, 4U, 30U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 580U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 584, index 31. The value is written as given, and this code does not compare it
        /// with RemovableDrivesAutoScanCheckSize.
        /// </summary>
        public virtual uint RemovableDrivesAutoScanMaxSizeMB
        {
            get
            {
                var value = Module.UInt32Read(Holder, 584U, 4U, 31U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 584U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 588, index 32, the next 4-byte slot in the removable-drive run.
        /// </summary>
        public virtual bool RemovableDrivesAutoScanShowProgressBar
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 588U, 4U, 32U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 588U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 592, index 33. Its slot ends at 596, the offset Ins_InitMode uses.
        /// </summary>
        public virtual bool RemovableDrivesAutoScanDisableScanStopping
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 592U, 4U, 33U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 592U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A second 16-byte string slot, 600 to 616, with index 34. It takes the same StringRead
        /// and StringWrite arguments as OPEP.
        /// </summary>
        public virtual string Ins_ActivationCode
        {
            get
            {
                var value = Module.StringRead(Holder, 600U, 16U, 34U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.StringWrite(value, Holder, 600U, 16U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 616, index 35, directly after the Ins_ActivationCode string.
        /// </summary>
        public virtual uint Ins_UcpAccountType
        {
            get
            {
                var value = Module.UInt32Read(Holder, 616U, 4U, 35U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 616U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// IdleTasksDelay (620, index 36) and MaxIdleTasksDuration (624, index 37) are separate
        /// uint slots with no check between them.
        /// </summary>
        public virtual uint IdleTasksDelay
        {
            get
            {
                var value = Module.UInt32Read(Holder, 620U, 4U, 36U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 620U, 4U);
                GC.KeepAlive(this);
            }
        }

        public virtual uint MaxIdleTasksDuration
        {
            get
            {
                var value = Module.UInt32Read(Holder, 624U, 4U, 37U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 624U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// EnableIdleScan (628, index 38) and MinIdleScanInterval (632, index 39) pair a flag with
        /// a uint.
        /// </summary>
        public virtual bool EnableIdleScan
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 628U, 4U, 38U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 628U, 4U);
                GC.KeepAlive(this);
            }
        }

        public virtual uint MinIdleScanInterval
        {
            get
            {
                var value = Module.UInt32Read(Holder, 632U, 4U, 39U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 632U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Index 40, but offset 168. It fills the gap between GamingModeSettings (ends 168) and
        /// EnableBackgroundScan (172). That slot in turn ends at 176, where
        /// PasswordProtectionSettings starts.
        /// </summary>
        public virtual bool EnableQscan
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 168U, 4U, 40U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 168U, 4U);
                GC.KeepAlive(this);
            }
        }

        public virtual bool EnableBackgroundScan
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 172U, 4U, 41U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 172U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The property is named GamingModeSettings but has type DndSettings. It is 24 bytes at
        /// 144, and its index, 42, is not passed to LocalStructRead.
        /// </summary>
        public virtual DndSettings GamingModeSettings
        {
            get
            {
                var value = Module.LocalStructRead<DndSettings>(Holder, 24U, 144U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                GamingModeSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A 16-byte string slot at 472 with index 43. It sits right after the ProxySettings block,
        /// not near the other strings at 296 and 600.
        /// </summary>
        public virtual string Daldario_ID
        {
            get
            {
                var value = Module.StringRead(Holder, 472U, 16U, 43U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.StringWrite(value, Holder, 472U, 16U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 636, index 44. It resumes the tail run right after MinIdleScanInterval at 632.
        /// </summary>
        public virtual bool EnableAutoStartupDelay
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 636U, 4U, 44U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 636U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 640, index 45. A plain uint passed as given.
        /// </summary>
        public virtual uint NewVersionUpdateMode
        {
            get
            {
                var value = Module.UInt32Read(Holder, 640U, 4U, 45U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 640U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 644, index 46, in the run of 4-byte slots from 636 to 704.
        /// </summary>
        public virtual bool UseK2BIntegration
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 644U, 4U, 46U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 644U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// UserEventCacheAmount (648, index 47) and UserEventSendTimeout (652, index 48) are
        /// adjacent uint slots.
        /// </summary>
        public virtual uint UserEventCacheAmount
        {
            get
            {
                var value = Module.UInt32Read(Holder, 648U, 4U, 47U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 648U, 4U);
                GC.KeepAlive(this);
            }
        }

        public virtual uint UserEventSendTimeout
        {
            get
            {
                var value = Module.UInt32Read(Holder, 652U, 4U, 48U);
                GC.KeepAlive(this);
                return value;
            }
            set
            {
                Module.UInt32Write(value, Holder, 652U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 656, index 49. This accessor touches only its own 4-byte slot.
        /// </summary>
        public virtual bool SendUpdaterErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 656U, 4U, 49U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 656U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 660, index 50, the next 4-byte slot after SendUpdaterErrors.
        /// </summary>
        public virtual bool DisableIpmUpdateAfterLicenseExpiration
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 660U, 4U, 50U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 660U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Index 51, but offset 368, just after NSettings ends. The next 4 bytes, 372 to 376, are
        /// not mapped by any property before ProxySettings at 376.
        /// </summary>
        public virtual bool LimitTrafficOnMeteredConnections
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 368U, 4U, 51U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 368U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 664, index 52. It resumes the tail run after the out-of-order slot at 368.
        /// </summary>
        public virtual bool PreventControlFromRAT
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 664U, 4U, 52U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 664U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 668, index 53, next to PreventControlFromRAT at 664.
        /// </summary>
        public virtual bool LimitNotificationsInChildSession
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 668U, 4U, 53U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 668U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Index 54, but offset 76. It is one of the two early slots skipped between
        /// AllowServiceStop (72) and BatterySafe (84).
        /// </summary>
        public virtual bool EnablePPL
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 76U, 4U, 54U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 76U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 80, index 55. Despite the name, it has a setter like every other flag, so writes
        /// reach the native slot.
        /// </summary>
        public virtual bool IsPPLAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 80U, 4U, 55U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 80U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 672, index 56. It continues the tail run after LimitNotificationsInChildSession
        /// at 668.
        /// </summary>
        public virtual bool EnableSystemWeakSettingsAutoDetection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 672U, 4U, 56U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 672U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 676, index 57. It has its own slot and reads no other flag.
        /// </summary>
        public virtual bool EnableDumpWriting
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 676U, 4U, 57U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 676U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 680, index 58. Its own slot, independent of the other tail flags.
        /// </summary>
        public virtual bool EnableSensitiveFilesProtection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 680U, 4U, 58U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 680U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 684, index 59. Its own slot, written with BoolWrite like the rest.
        /// </summary>
        public virtual bool EnableShutdownProtection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 684U, 4U, 59U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 684U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 688, index 60. This accessor reads and writes only its own slot.
        /// </summary>
        public virtual bool DisableMarketplace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 688U, 4U, 60U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 688U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 692, index 61. It is independent of DisableIpmUpdateAfterLicenseExpiration at
        /// 660.
        /// </summary>
        public virtual bool EnableTicketUpdateAfterLicenseExpiration
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 692U, 4U, 61U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 692U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Offset 696, index 62, the last slot before the final one.
        /// </summary>
        public virtual bool EnableReservedPortalLicenseAutoActivation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 696U, 4U, 62U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 696U, 4U);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The final slot: offset 700, width 4, ending exactly at the 704-byte Size in the
        /// attribute. Index 63 is the highest index used here.
        /// </summary>
        public virtual bool EnableDeviceGuardCompatibility
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var value = Module.BoolRead(Holder, 700U, 4U, 63U);
                GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module.BoolWrite(value, Holder, 700U, 4U);
                GC.KeepAlive(this);
            }
        }
    }
}
