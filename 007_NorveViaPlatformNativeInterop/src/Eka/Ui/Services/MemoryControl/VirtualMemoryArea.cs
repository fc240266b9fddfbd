/*
 * Wraps a native virtual-memory-area record and compares records by size, address, type and name.
 * SizeInBytes reads and writes the native 64-bit value in place through GetNativeValue, converting
 * between the signed storage and the unsigned property. Equals checks the three scalar fields
 * before it reads Name.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl {
  using System;
  using System.Runtime.InteropServices;
  using NorveVia.Platform.NativeInterop.Details;
  using NorveVia.UI.Framework.Eka.ExternalApi;
  using NorveVia.UI.Framework.Eka.Optional;
  using NorveVia.UI.Framework.Eka.CompletionSources;
  using NorveVia.UI.Framework.Eka.NativeStructs;
  using NorveVia.UI.Framework.Eka.Objects;
  using NorveVia.UI.Framework.Eka.Utils;

  [NativeStructInfoAttribute(Id = 1049301322u)]
  public partial class VirtualMemoryArea : EkaStruct, IUnknownStruct
  {

    internal VirtualMemoryArea(IStructHolder holder)
      : base(holder, 1049301322u)
    { }

    internal unsafe VirtualMemoryArea(IStructHolder owner, void* pointer)
      : base(owner, pointer, 1049301322u)
    { }

    protected unsafe VirtualMemoryArea(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected VirtualMemoryArea(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe ui.services.memory_control.VirtualMemoryArea* ToNativeArea()
    {
      return (ui.services.memory_control.VirtualMemoryArea*)GetNativeValue();
    }

    public unsafe ulong SizeInBytes
    {
      get
      {
        // The native value is signed; the unchecked cast keeps its bits, so a stored -1 reads as
        // 18446744073709551615.
        long rval = *(long*)(GetNativeValue());
        GC.KeepAlive(this);
        return (ulong)rval;
      }
      // Writes straight into native memory, so other readers of the same struct see the change;
      // 9223372036854775808 is stored as long.MinValue and reads back unchanged.
      set
      {
        *(long*)(GetNativeValue()) = (long)value;
        GC.KeepAlive(this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      VirtualMemoryArea otherCasted = obj as VirtualMemoryArea;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval = false;
      // All three scalar fields must match before Name is read; && stops at the first difference.
      if (SizeInBytes == otherCasted.SizeInBytes && Address == otherCasted.Address && Type == otherCasted.Type)
      {
        var Val17 = otherCasted.Name;
        if (Name == Val17)
        {
          rval = true;
        }
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }
}
