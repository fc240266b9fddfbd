/*
 * Wraps a native driver-blocking record and gives it value equality. Equals checks DriverType and
 * BlockingType first, then Timestamp, ImagePath, ObjectPath, OurPid and Pid. It returns true only
 * when all seven match and stops reading fields at the first mismatch. GC.KeepAlive calls keep the
 * wrapper reachable until every native read has finished.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriverBlocking {
  using System;
  using System.Runtime.InteropServices;
  using NorveVia.Platform.NativeInterop.Details;
  using NorveVia.UI.Framework.Eka.ExternalApi;
  using NorveVia.UI.Framework.Eka.Optional;
  using NorveVia.UI.Framework.Eka.CompletionSources;
  using NorveVia.UI.Framework.Eka.NativeStructs;
  using NorveVia.UI.Framework.Eka.Objects;
  using NorveVia.UI.Framework.Eka.Utils;

  [NativeStructInfoAttribute(Id = 2110238645u)]
  public partial class DriverBlocking : EkaStruct, IUnknownStruct
  {

    internal DriverBlocking(IStructHolder holder)
      : base(holder, 2110238645u)
    { }

    internal unsafe DriverBlocking(IStructHolder owner, void* pointer)
      : base(owner, pointer, 2110238645u)
    { }

    protected unsafe DriverBlocking(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected DriverBlocking(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    /// <summary>
    /// Reinterprets the wrapped pointer as the native layout; the pointer is only usable while this
    /// wrapper and its holder stay alive.
    /// </summary>
    internal unsafe bl.driver_blocking.DriverBlocking* ToNativeDriverBlocking()
    {
      return (bl.driver_blocking.DriverBlocking*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      DriverBlocking otherCasted = obj as DriverBlocking;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval = false;
      // The two type fields are compared before the rest; any mismatch leaves rval false and skips
      // the remaining reads.
      if (this.DriverType == otherCasted.DriverType && this.BlockingType == otherCasted.BlockingType)
      {
        var Val0 = otherCasted.Timestamp;
        if (Timestamp == Val0)
        {
          var Val1 = otherCasted.ImagePath;
          if (ImagePath == Val1)
          {
            var Val2 = otherCasted.ObjectPath;
            if (ObjectPath == Val2 && OurPid == otherCasted.OurPid && Pid == otherCasted.Pid)
            {
              rval = true;
            }
          }
        }
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }

  }
}
