/*
 * Wraps a 0x28-byte native record that holds a string at offset 16 and a 32-bit value at offset
 * 32. Each property reads or writes its slot through Core on the shared Holder.
 */
using System;
namespace NorveVia.Platform.NativeInterop.Structs
  {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 0xBF8D0000, Size = 0x28)]
    public class FileInfo: NorveVia.Platform.NativeInterop.Details.PragueStruct
      {
        
        internal FileInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
          : base(holder)
          {
          }
        protected FileInfo(uint id)
          : base(id)
          {
          }
        /// <summary>
        /// Passes the same id as the NativeStructInfo attribute above, while subclasses use the
        /// protected constructor to supply their own id.
        /// </summary>
        public FileInfo()
          : base(0xBF8D0000)
          {
          }
        
public virtual System.String Path {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetString(Holder, 16, 16, 0u); GC.KeepAlive(this); return result; }
    set { UInt32 size_result = 0u; NorveVia.Platform.NativeInterop.Details.Core.SetString(value, Holder, 16, 16); GC.KeepAlive(this); }
}
public virtual System.UInt32 Recursive {
    get { var result = NorveVia.Platform.NativeInterop.Details.Core.GetUInt32(Holder, 32, 4, 1u); GC.KeepAlive(this); return result; }
    set { NorveVia.Platform.NativeInterop.Details.Core.SetUInt32(value, Holder, 32, 4); GC.KeepAlive(this); }
}
}
}
