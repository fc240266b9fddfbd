/*
 * Holds process-creation scan options in an 0x50-byte (80) native record, which OnAccessSettings
 * exposes as an 80-byte block at offset 720. Getter indices 0 to 16 follow declaration order. Most
 * slots are 4 bytes wide starting at offset 16, with three 1-byte bools packed at 40 to 42 and a
 * 64-bit value closing the record at 72. Each accessor goes through Core on Holder and then keeps
 * this wrapper alive with GC.KeepAlive.
 */
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Structs
  {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0xBF7F0400, Size = 0x50)]
    public class SettingsForCreateProcess: NorveVia.Platform.NativeInterop.Details.PragueStruct
      {
        
        internal SettingsForCreateProcess(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
          : base(holder)
          {
          }
        /// <summary>
        /// Lets a subclass pass its own struct id instead of 0xBF7F0400.
        /// </summary>
        protected SettingsForCreateProcess(uint id)
          : base(id)
          {
          }
        public SettingsForCreateProcess()
          : base(0xBF7F0400)
          {
          }
        
public virtual System.UInt32 ScanFilter {
    // First slot, at offset 16.
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 16, 4, 0u); GC.KeepAlive(this); return result; }
    // The value goes to Core unchecked, and GC.KeepAlive after SetUInt32 keeps this wrapper
    // reachable until the native write returns.
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 16, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanPacked {
    // ScanPacked through ScanPlainMail are 4-byte bools at 20, 24, 28, 32 and 36.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 20, 4, 1u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 20, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanArchived {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 24, 4, 2u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 24, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanSFXArchived {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 28, 4, 3u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 28, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanMailBases {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 32, 4, 4u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 32, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanPlainMail {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 36, 4, 5u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 36, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanOLE {
    // Only one byte wide at 40, unlike the 4-byte bools around it. ScanOfficeArchives and
    // ScanOrdinaryArchives fill 41 and 42, leaving 43 before ScanThreats at 44.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 40, 1, 6u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 40, 1); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanThreats {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 44, 4, 7u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 44, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanVulnerability {
    // At 48. From 44 on, the 4-byte slots resume after the packed bytes.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 48, 4, 8u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 48, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanOfficeArchives {
    // Declared after ScanVulnerability (48) with index 9 but stored at 41 inside the 1-byte group,
    // so the index cannot be derived from the offset.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 41, 1, 9u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 41, 1); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanOrdinaryArchives {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 42, 1, 10u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 42, 1); GC.KeepAlive(this); }
}
public virtual System.Boolean EmulEnable {
    // This EmulEnable is a 4-byte bool, whereas HTTPScanSettings exposes an EmulEnable as UInt32.
    // The two are separate slots in separate records.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 52, 4, 11u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 52, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 EmulValue {
    // EmulEnable and EmulValue at 52 and 56, and EmulScriptEnable and EmulScriptValue at 60 and
    // 64, each pair a bool flag with a UInt32 value.
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 56, 4, 12u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 56, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean EmulScriptEnable {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 60, 4, 13u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 60, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 EmulScriptValue {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 64, 4, 14u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 64, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ScanUnchangedObjects {
    // At 68, the last 4-byte slot before the 8-byte field at 72.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 68, 4, 15u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 68, 4); GC.KeepAlive(this); }
}
public virtual NorveVia.Platform.NativeInterop.Structs.ForUnchangedObjects ForUnchangedObjects {
    // Read as a 64-bit integer from 72 and cast to ForUnchangedObjects. 72 plus 8 ends exactly at
    // the 80-byte Size.
    get { var result = (NorveVia.Platform.NativeInterop.Structs.ForUnchangedObjects)NorveVia.Platform.NativeInterop.Details.Core.GetInt64(Holder, 72, 8, 16u); GC.KeepAlive(this); return result; }
    // The setter casts back to long and passes width 8 to SetInt64.
    set { NorveVia.Platform.NativeInterop.Details.Core.SetInt64((long)value, Holder, 72, 8); GC.KeepAlive(this); }
}
}
}
