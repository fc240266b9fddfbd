/*
 * Wraps a 0x38-byte (56) native record holding two strings and two single-byte values. Each
 * property reads or writes its slot through Core on the shared Holder.
 */
using System;
namespace NorveVia.Platform.NativeInterop.Structs
  {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0xBF8D0100, Size = 0x38)]
    public class RegKeyInfo: NorveVia.Platform.NativeInterop.Details.PragueStruct
      {
        
        internal RegKeyInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
          : base(holder)
          {
          }
        protected RegKeyInfo(uint id)
          : base(id)
          {
          }
        /// <summary>
        /// Passes the same id as the attribute's Id, while the internal constructor instead wraps
        /// an existing holder.
        /// </summary>
        public RegKeyInfo()
          : base(0xBF8D0100)
          {
          }
        
/// <summary>
/// Declared first with index 0 but stored at 32, after KeyPath's 16-byte slot at 16. The index
/// follows declaration order, not offset.
/// </summary>
public virtual System.String KeyValue {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetString(Holder, 32, 16, 0u); GC.KeepAlive(this); return result; }
    set { UInt32 size_result = 0u; NorveVia.Platform.NativeInterop.Details.Core.SetString(value, Holder, 32, 16); GC.KeepAlive(this); }
}
public virtual System.String KeyPath {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetString(Holder, 16, 16, 1u); GC.KeepAlive(this); return result; }
    set { UInt32 size_result = 0u; NorveVia.Platform.NativeInterop.Details.Core.SetString(value, Holder, 16, 16); GC.KeepAlive(this); }
}
public virtual System.Byte Recursive {
    // One byte at 48, unlike the 4-byte Recursive in FileInfo. DefaultKeyValue takes 49, and bytes
    // 50 to 55 are not used by these accessors.
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetInt8(Holder, 48, 1, 2u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetInt8(value, Holder, 48, 1); GC.KeepAlive(this); }
}
public virtual System.Byte DefaultKeyValue {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetInt8(Holder, 49, 1, 3u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetInt8(value, Holder, 49, 1); GC.KeepAlive(this); }
}
}
}
