/*
 * Exposes the on-access scanning settings block layered on ScanObjects; this class's accessors
 * cover offsets 440 to 699 of the 704-byte Size. Flags, counts, masks, timeouts and priorities are
 * read straight from Holder.GetValue() and written through base helpers that take an offset and a
 * width. A string, a uint list and two embedded structs are reached through helper wrappers over
 * the same memory. The properties are not declared in memory order, so the offsets in the
 * accessors are the only map of the layout, and a new field must be placed against that map.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// OAS-Filter settings
    /// </summary>
    [NativeStructInfo(Id = 0xBF7F5000u, Size = 704u)]
    public class OnAccessSettings : ScanObjects
    {
        /// <summary>
        /// Enable handling special cases of compound documents
        /// </summary>
        public virtual bool UseCompoundPostponeSize
        {
            // Tests only the first byte at 440, and any nonzero value reads as true. The setter's
            // 4-byte width reserves bytes 440 to 443, which is why CompoundPostponeSize starts at
            // 444.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 440) != 0;
                    // Calling GC.KeepAlive after the dereference keeps the holder and the wrapper
                    // reachable until the pointer use is finished; placed before the read, the
                    // calls would not give that guarantee.
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 440u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Minimum size for big compound file handling
        /// </summary>
        public virtual uint CompoundPostponeSize
        {
            // The value is read as an int and cast to uint, so a size above 2147483647 is still
            // returned intact; for example, the bits 0x80000000 come back as 2147483648.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 444);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 444u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// OAS working mode
        /// </summary>
        public virtual uint WorkingMode
        {
            // WorkingMode is declared before BanUser but lives at 456, after BanUser at 448 and
            // BanUserPeriod at 452, so follow the offsets, not the order of the properties.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 456);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 456u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Ban user switch
        /// </summary>
        public virtual bool BanUser
        {
            // The flag at 448 is paired with the period at 452, but nothing in these accessors
            // ties them together; each reads and writes only its own slot.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 448) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 448u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Ban user period
        /// </summary>
        public virtual uint BanUserPeriod
        {
            // Returned as a raw uint, with no unit attached or converted here.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 452);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 452u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Notification switch
        /// </summary>
        public virtual bool SendNotification
        {
            // The flag sits at 464, and offset 460 just before it belongs to ExcludeOpenForBackup,
            // which is declared near the end of the class.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 464) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 464u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Send notification template file name
        /// </summary>
        public virtual string SendTemplate
        {
            // The string slot is 12 bytes, from 468 to 479, so the next field starts at 480. The
            // getter's trailing 6 is passed to GetStringValue as given, while the setter takes
            // only an offset and a size.
            get
            {
                string result = GetStringValue(Holder, 468u, 12u, 6u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                SetStringValue(value, Holder, 468u, 12u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Threat type mask
        /// </summary>
        public virtual uint DontBlockDetectDangerMask
        {
            // A bit mask stored at 480; the getter returns whatever bits are stored, with no
            // mapping to named flags.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 480);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 480u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Threat type list
        /// </summary>
        public virtual IExtendedList<uint> DontBlockDetectTypeList
        {
            // The list wrapper covers bytes 484 to 495. There is no setter, so entries are changed
            // through the returned IExtendedList and the property itself cannot be replaced; the
            // trailing 8 is passed as given.
            get
            {
                IExtendedList<uint> result = UInt32ListHelper.GetUInt32ListStaticValue(Holder, 484u, 12u, 8u);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Flag which indicates whether Trusted Process Manager should be initialized
        /// </summary>
        public virtual bool UseTrustedProcessManager
        {
            // The flag sits at 496, directly after the list, and is followed by DefaultDenyMode at
            // 500.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 496) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 496u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Flag for deny-default mode
        /// </summary>
        public virtual bool DefaultDenyMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 500) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 500u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Control mode of modules
        /// </summary>
        public virtual uint ModuleControlMode
        {
            // ModuleControlMode at 504 begins a run of five 4-byte values from 504 to 523, made up
            // of this mode, the two queue thread priorities and the two timeouts.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 504);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 504u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Priority of postpone queue thread
        /// </summary>
        public virtual uint PostponeQueueThreadPriority
        {
            // The priority is kept as a raw uint, with no conversion to any managed priority type,
            // so callers work with the number as stored.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 508);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 508u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Priority of unprocessed queue thread
        /// </summary>
        public virtual uint UnprocessedQueueThreadPriority
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 512);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 512u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Processor pending millisecond timeout
        /// </summary>
        public virtual uint ProcessorPendMilliSecTimeout
        {
            // The timeout is kept as a raw uint and the accessor does not turn it into a TimeSpan;
            // callers read and write the plain number.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 516);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 516u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Default interceptor millisecond timeout
        /// </summary>
        public virtual uint DefaultInterceptorMilliSecTimeout
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 520);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 520u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Set/Unset Background IO priority for OnAccess objects processing thread
        /// </summary>
        public virtual bool BackgroundIoPriroity
        {
            // The flag sits at 524 in a 4-byte slot, and UnprocessedQueueBatchSize follows at 528.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 524) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 524u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unprocessed queue batch size
        /// </summary>
        public virtual uint UnprocessedQueueBatchSize
        {
            // The batch size at 528 ends at 531. No accessor here reads or writes bytes 532 to
            // 535, and the embedded QueuesSizes block starts at 536.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 528);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 528u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// On-access task queues sizes
        /// </summary>
        public virtual OASQueuesSizes QueuesSizes
        {
            // The embedded 32-byte struct runs from 536 to 567, ending just before
            // UseIoFactoryService at 568; the trailing 18 is passed to the helper as given.
            get
            {
                OASQueuesSizes result = PragueStructHelper.GetPragueStructStaticValue<OASQueuesSizes>(Holder, 536u, 32u, 18u);
                GC.KeepAlive(this);
                return result;
            }
            // Does not store value; it calls op_Assign on the wrapper the getter returns for the
            // block at 536.
            set
            {
                QueuesSizes.op_Assign(value);
            }
        }

        /// <summary>
        /// I/O factory service key
        /// </summary>
        public virtual uint IoFactoryServiceKey
        {
            // The key at 572 comes after the flag at 568 in memory, even though this property is
            // declared first.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 572);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 572u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Enable I/O factory service for file object scan
        /// </summary>
        public virtual bool UseIoFactoryService
        {
            // Tested as one byte at 568; this flag and the key at 572 are separate slots, and no
            // check here links them.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 568) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 568u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Copy file optimization flags
        /// </summary>
        public virtual uint CopyFileOptimizationFlags
        {
            // The flag bits at 576 are returned as a raw uint.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 576);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 576u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Shutdown protection scanning threads count
        /// </summary>
        public virtual uint OnShutdownScanThreadCount
        {
            // The thread count at 580 is unsigned, and the getter applies no minimum, so zero
            // comes back like any other stored value.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 580);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 580u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Flag that indicates whether enable shutdown protection or not
        /// </summary>
        public virtual bool EnableShutdownProtection
        {
            // The shutdown protection flag at 584 follows the thread count at 580; they are
            // separate slots, and neither accessor reads the other.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 584) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 584u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Flag that indicates whether enable AMSI scanner or not
        /// </summary>
        public virtual bool EnableAmsiScanner
        {
            // The AMSI flag at 588 is a one-byte test inside a 4-byte slot, like the other flags.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 588) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 588u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// PE emulation level for execute
        /// </summary>
        public virtual uint PeEmuLevelForExecute
        {
            // PeEmuLevelForExecute and ScriptEmuLevelForExecute are adjacent 4-byte levels at 592
            // and 596.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 592);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 592u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Script emulation level for execute
        /// </summary>
        public virtual uint ScriptEmuLevelForExecute
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 596);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 596u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Scan virtual files flag
        /// </summary>
        public virtual bool ScanVirtualFiles
        {
            // The flag sits at 600; any nonzero first byte reads as true, even one written
            // natively as a value other than 1.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 600) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 600u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Control protection mode
        /// </summary>
        public virtual uint ProtectionMode
        {
            // The mode value at 604 is returned as a raw uint, with no range check.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 604);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 604u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Flag that indicates whether enable IOAV engine or not
        /// </summary>
        public virtual bool EnableIoavScanner
        {
            // The IOAV flag at 608 is the last scalar before the embedded process-creation
            // settings at 612.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 608) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 608u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Settings for process creation
        /// </summary>
        public virtual SettingsForCreateProcess SettingsForCreateProcess
        {
            // The embedded 68-byte struct spans 612 to 679, so AsyncProcessing starts at 680; the
            // trailing 30 is passed to the helper as given.
            get
            {
                SettingsForCreateProcess result = PragueStructHelper.GetPragueStructStaticValue<SettingsForCreateProcess>(Holder, 612u, 68u, 30u);
                GC.KeepAlive(this);
                return result;
            }
            // As with QueuesSizes, the setter passes value to op_Assign on the embedded wrapper
            // instead of storing it.
            set
            {
                this.SettingsForCreateProcess.op_Assign(value);
            }
        }

        /// <summary>
        /// Process files async
        /// </summary>
        public virtual bool AsyncProcessing
        {
            // AsyncProcessing at 680 and AllFileEventsAsync at 684 are neighbours in memory,
            // though they are declared far apart; neither accessor reads the other.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 680) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 680u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Sandbox Mask for NoScan objects
        /// </summary>
        public virtual uint UseStandaloneSandboxMask
        {
            // The mask sits at 688, and the getter returns the stored bits with no mapping to
            // named flags.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 688);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 688u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Exclude open for backup
        /// </summary>
        public virtual bool ExcludeOpenForBackup
        {
            // ExcludeOpenForBackup is declared late but lives at 460, between WorkingMode at 456
            // and SendNotification at 464.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 460) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 460u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Flags for containers objects processing
        /// </summary>
        public virtual uint ContainerObjectProcessingFlags
        {
            // The flags sit at 692, between the sandbox mask at 688 and the async cache mask at
            // 696.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 692);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 692u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Allowed Standalone Sandbox async cache flags
        /// </summary>
        public virtual uint AllowStandaloneSandboxAsyncCacheMask
        {
            // This is the highest offset used in the class: the field ends at 699, leaving bytes
            // 700 to 703 of the 704-byte Size untouched here.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 696);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 696u, 4u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// All file events are async
        /// </summary>
        public virtual bool AllFileEventsAsync
        {
            // Declared last but stored at 684, right after AsyncProcessing.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    bool result = *(sbyte*)((nint)structHolder.GetValue() + 684) != 0;
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                SetBoolValue(value, Holder, 684u, 4u);
                GC.KeepAlive(this);
            }
        }
    }
}
