/*
 * Wraps the native repeat-limits structure: a one-byte flag saying whether a request may be
 * repeated and a 32-bit wait in seconds. Both fields are read and written directly in the holder's
 * native memory, and Equals compares the two values. The DeanonymizeUser error wrapper returns
 * instances of this class inside an Option.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

#nullable disable
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.RestClient
{
  /// <summary>
  /// Represents the repeat request intervals and limitations
  /// </summary>
  [NativeStructInfo(Id = 2475842142)]
  public class RepeatInfo : EkaStruct, IUnknownStruct
  {
    /// <summary>
    /// This form takes only a holder; the next one also takes an owner and a native pointer. Both
    /// pass the identifier matching the NativeStructInfo Id, and the protected forms accept another
    /// one.
    /// </summary>
    internal RepeatInfo(IStructHolder holder)
      : base(holder, 2475842142U)
    {
    }

    internal unsafe RepeatInfo(IStructHolder owner, void* pointer)
      : base(owner, pointer, 2475842142U)
    {
    }

    protected unsafe RepeatInfo(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    {
    }

    protected RepeatInfo(IStructHolder holder, uint id)
      : base(holder, id)
    {
    }

    internal unsafe ucp.rest_client.RepeatInfo* v() => (ucp.rest_client.RepeatInfo*) this.m_holder.GetValue();

    /// <summary>
    /// [summary]Flag that shows whether the request can be repeated[/summary]
    /// </summary>
    public unsafe bool CanBeRepeated
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Byte 0 is the flag; any nonzero value reads as true, and the setter writes 1 or 0.
        bool value = *(byte*) this.m_holder.GetValue() > (byte) 0;
        GC.KeepAlive(this);
        GC.KeepAlive(this);
        return value;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        *(byte*) this.m_holder.GetValue() = value ? (byte) 1 : (byte) 0;
        GC.KeepAlive(this);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// [summary]Repeat timeout in seconds[/summary]
    /// </summary>
    public unsafe uint DoNotRepeatFor
    {
      get
      {
        // The wait is at bytes 4 to 7, because (uint*) + 1 skips the flag and its padding; the int
        // read is cast to uint with its bits unchanged, so a stored 30 is returned as 30 seconds.
        int value = *(int*) ((uint*) this.m_holder.GetValue() + 1);
        GC.KeepAlive(this);
        GC.KeepAlive(this);
        return (uint) value;
      }
      set
      {
        *(int*) ((uint*) this.m_holder.GetValue() + 1) = (int) value;
        GC.KeepAlive(this);
        GC.KeepAlive(this);
      }
    }

    /// <inheritdoc />
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      RepeatInfo repeatInfo = obj as RepeatInfo;
      if (repeatInfo == null)
        return false;
      // The non-short-circuit & runs both getters even when the flags differ; the result is true
      // only when flag and timeout both match, e.g. (true, 30) vs (true, 60) gives false.
      int fieldsEqual = ((this.CanBeRepeated == repeatInfo.CanBeRepeated ? 1 : 0) & (this.DoNotRepeatFor == repeatInfo.DoNotRepeatFor ? 1 : 0)) != 0 ? 1 : 0;
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      return fieldsEqual != 0;
    }
  }
}
