/*
 * Extends TaskSettings with HTTP scanning options stored from offset 64 to the end of a 0x140-byte
 * native record. Scalar properties go straight through Core getters and setters on Holder. The
 * nested HTTPSettings block and the TrustedSites list come back from Core as objects. Every
 * accessor calls GC.KeepAlive(this) after the Core call, so this wrapper stays reachable until the
 * native access has finished.
 */
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Structs
  {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0xBF875000, Size = 0x140)]
    public class HTTPScanSettings: TaskSettings
      {
        
public virtual NorveVia.Platform.NativeInterop.Structs.HTTPSettings HTTPSettings {
    // Occupies 208 bytes at offset 64 and ends at 272, where DefaultDenyEnabled begins. The
    // trailing number in every getter counts up from 0 in declaration order.
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetObjectProperty<NorveVia.Platform.NativeInterop.Structs.HTTPSettings>(Holder, 64, 208, 0u); GC.KeepAlive(this); return result; }
    // Nothing is stored in this object: the setter fetches the current wrapper through the getter
    // and hands value to its op_Assign.
    set { HTTPSettings.op_Assign(value); GC.KeepAlive(this); }
}
public virtual System.Boolean DefaultDenyEnabled {
    // The U1 attribute describes the bool in the accessor's signature, while Core is told the
    // native slot is 4 bytes wide.
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 272, 4, 1u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 272, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 ScanAction {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 276, 4, 2u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 276, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 WebCheckerMode {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 280, 4, 3u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 280, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean UseTrustedSites {
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 284, 4, 4u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 284, 4); GC.KeepAlive(this); }
}
public virtual NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.AsBwListRule> TrustedSites {
    // There is no setter, so the 16-byte list slot at 288 is reached only through the returned
    // list object.
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetStructList<NorveVia.Platform.NativeInterop.Structs.AsBwListRule>(Holder, 288, 16, 5u); GC.KeepAlive(this); return result; }
}
public virtual System.UInt32 EmulEnable {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 304, 4, 6u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 304, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 EmulValue {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 308, 4, 7u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 308, 4); GC.KeepAlive(this); }
}
public virtual System.UInt32 EmulScriptValue {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 312, 4, 8u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 312, 4); GC.KeepAlive(this); }
}
public virtual System.Boolean ForceSilentMode {
    // This is the last slot: 316 plus 4 bytes ends exactly at the declared Size of 0x140 (320).
    [return: MarshalAs(UnmanagedType.U1)]
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetBool(Holder, 316, 4, 9u); GC.KeepAlive(this); return result; }
    [param: MarshalAs(UnmanagedType.U1)]
    set { NorveVia.Platform.NativeInterop.Details.Core.SetBool(value, Holder, 316, 4); GC.KeepAlive(this); }
}
}
}
