/*
 * Adds on-access scanning options to ScanObjects, laid out from offset 520 up to 820 inside an
 * 0x338-byte (824) native record. Each property passes Core its byte offset and slot width, and
 * each getter also passes a sequence number. These numbers follow declaration order from 0 to 36,
 * but the offsets do not. Two nested blocks, QueuesSizes and SettingsForCreateProcess, and a list
 * of 32-bit values are returned through Core as objects.
 */
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Structs
  {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0xBF7F5000, Size = 0x338)]
    public class OnAccessSettings: ScanObjects
      {
        
/// <summary>
/// Starts this class's slots at offset 520, beside CompoundPostponeSize at 524.
/// </summary>
public virtual System.Boolean UseCompoundPostponeSize {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 520, 4, 0u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 520, 4); GC.KeepAlive(this); }
}
/// <summary>
/// The setter passes any UInt32, zero included, to Core without a range check.
/// </summary>
public virtual System.UInt32 CompoundPostponeSize {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 524, 4, 1u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 524, 4); GC.KeepAlive(this); }
}
/// <summary>
/// Declared third but stored at 536, after BanUser (528) and BanUserPeriod (532). Its getter's 2u
/// follows declaration order rather than position, so the trailing argument cannot be derived from
/// the offset.
/// </summary>
public virtual System.UInt32 WorkingMode {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 536, 4, 2u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 536, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean BanUser {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 528, 4, 3u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 528, 4); GC.KeepAlive(this); }
}
/// <summary>
/// BanUserPeriod at 532 directly follows BanUser at 528, and both come before WorkingMode's 536.
/// </summary>
public virtual System.UInt32 BanUserPeriod {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 532, 4, 4u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 532, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean SendNotification {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 544, 4, 5u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 544, 4); GC.KeepAlive(this); }
}
/// <summary>
/// A 16-byte string slot at 552, a multiple of 8. Bytes 548 to 551 between SendNotification and
/// this field are not used by any accessor here.
/// </summary>
public virtual System.String SendTemplate {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetString(Holder, 552, 16, 6u); GC.KeepAlive(this); return result; }
    set { UInt32 size_result = 0u; NorveVia.Platform.NativeInterop.Details.Core.SetString(value, Holder, 552, 16); GC.KeepAlive(this); }
}
/// <summary>
/// At 568, right after the SendTemplate slot (552 + 16).
/// </summary>
public virtual System.UInt32 DontBlockDetectDangerMask {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 568, 4, 7u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 568, 4); GC.KeepAlive(this); }
}
/// <summary>
/// Read-only like the other list: the 16-byte slot at 576 is reached through the
/// IExtendedList&lt;UInt32&gt; returned by Core's non-generic GetObjectList.
/// </summary>
public virtual NorveVia.Platform.NativeInterop.IExtendedList<System.UInt32> DontBlockDetectTypeList {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetObjectList(Holder, 576, 16, 8u); GC.KeepAlive(this); return result; }
}
/// <summary>
/// At 592, right after the list slot (576 + 16). From here to 624 the 4-byte slots run
/// consecutively in declaration order, indices 9 to 17.
/// </summary>
public virtual System.Boolean UseTrustedProcessManager {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 592, 4, 9u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 592, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean DefaultDenyMode {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 596, 4, 10u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 596, 4); GC.KeepAlive(this); }
}
/// <summary>
/// ModuleControlMode, the two thread priorities and the two millisecond timeouts are plain UInt32
/// slots. A zero timeout reaches Core unchanged, since the setters make no checks.
/// </summary>
public virtual System.UInt32 ModuleControlMode {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 600, 4, 11u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 600, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 PostponeQueueThreadPriority {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 604, 4, 12u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 604, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 UnprocessedQueueThreadPriority {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 608, 4, 13u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 608, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 ProcessorPendMilliSecTimeout {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 612, 4, 14u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 612, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 DefaultInterceptorMilliSecTimeout {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 616, 4, 15u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 616, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean BackgroundIoPriroity {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 620, 4, 16u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 620, 4); GC.KeepAlive(this); }
}
/// <summary>
/// Ends at 628, the last slot before the skipped bytes that precede QueuesSizes.
/// </summary>
public virtual System.UInt32 UnprocessedQueueBatchSize {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 624, 4, 17u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 624, 4); GC.KeepAlive(this); }
}
/// <summary>
/// A 40-byte block at 632. Bytes 628 to 631 after UnprocessedQueueBatchSize are skipped, and the
/// block ends at 672, where UseIoFactoryService sits.
/// </summary>
public virtual NorveVia.Platform.NativeInterop.Structs.OASQueuesSizes QueuesSizes {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetObjectProperty<NorveVia.Platform.NativeInterop.Structs.OASQueuesSizes>(Holder, 632, 40, 18u); GC.KeepAlive(this); return result; }
    // Assignment does not attach value to this object: the setter reads the embedded block's
    // wrapper through the getter and calls its op_Assign with value, so the result depends on
    // op_Assign.
    set { QueuesSizes.op_Assign(value); GC.KeepAlive(this); }
}
public virtual System.UInt32 IoFactoryServiceKey {
    // Declared before UseIoFactoryService but stored after it: the key is at 676 with index 19,
    // and the flag is at 672 with index 20.
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 676, 4, 19u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 676, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean UseIoFactoryService {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 672, 4, 20u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 672, 4); GC.KeepAlive(this); }
}
/// <summary>
/// From 680 to 712 the slots again follow declaration order in 4-byte steps, indices 21 to 29.
/// </summary>
public virtual System.UInt32 CopyFileOptimizationFlags {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 680, 4, 21u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 680, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 OnShutdownScanThreadCount {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 684, 4, 22u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 684, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean EnableShutdownProtection {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 688, 4, 23u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 688, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean EnableAmsiScanner {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 692, 4, 24u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 692, 4); GC.KeepAlive(this); }
}
/// <summary>
/// PeEmuLevelForExecute and ScriptEmuLevelForExecute sit side by side at 696 and 700. Their setters
/// pass values straight to Core with no range check.
/// </summary>
public virtual System.UInt32 PeEmuLevelForExecute {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 696, 4, 25u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 696, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 ScriptEmuLevelForExecute {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 700, 4, 26u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 700, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanVirtualFiles {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 704, 4, 27u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 704, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 ProtectionMode {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 708, 4, 28u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 708, 4); GC.KeepAlive(this); }
}
/// <summary>
/// Ends at 716. Bytes 716 to 719 are skipped, and the next block starts at 720, a multiple of 8.
/// </summary>
public virtual System.Boolean EnableIoavScanner {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 712, 4, 29u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 712, 4); GC.KeepAlive(this); }
}
public virtual NorveVia.Platform.NativeInterop.Structs.SettingsForCreateProcess SettingsForCreateProcess {
    // Covers 80 bytes from 720 to 800, the same size SettingsForCreateProcess declares as 0x50 in
    // its own NativeStructInfo.
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetObjectProperty<NorveVia.Platform.NativeInterop.Structs.SettingsForCreateProcess>(Holder, 720, 80, 30u); GC.KeepAlive(this); return result; }
    // Same pattern as QueuesSizes: value goes to op_Assign on the wrapper the getter returns.
    set { SettingsForCreateProcess.op_Assign(value); GC.KeepAlive(this); }
}
public virtual System.Boolean AsyncProcessing {
    // Offset 800 begins right after the SettingsForCreateProcess block. AsyncProcessing,
    // AllFileEventsAsync and UseStandaloneSandboxMask take 800, 804 and 808, although their
    // indices are 31, 36 and 32.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 800, 4, 31u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 800, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 UseStandaloneSandboxMask {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 808, 4, 32u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 808, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ExcludeOpenForBackup {
    // Declared late (index 33) but stored at 540, the slot between WorkingMode at 536 and
    // SendNotification at 544.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 540, 4, 33u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 540, 4); GC.KeepAlive(this); }
}
/// <summary>
/// At 812, after UseStandaloneSandboxMask (808), so the tail from 800 to 820 holds five 4-byte
/// slots.
/// </summary>
public virtual System.UInt32 ContainerObjectProcessingFlags {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 812, 4, 34u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 812, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 AllowStandaloneSandboxAsyncCacheMask {
    // This is the highest slot: 816 plus 4 ends at 820, so bytes 820 to 823 of the 824-byte Size
    // are not touched by these accessors.
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 816, 4, 35u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 816, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean AllFileEventsAsync {
    // Stored at 804, between AsyncProcessing (800) and UseStandaloneSandboxMask (808), although it
    // is declared last.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 804, 4, 36u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 804, 4); GC.KeepAlive(this); }
}
}
}
