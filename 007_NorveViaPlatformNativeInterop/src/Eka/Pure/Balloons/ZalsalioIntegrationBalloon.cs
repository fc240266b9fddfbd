/*
 * Wraps a native balloon struct whose wrapper declares no fields, so equality depends on type
 * alone. Equals returns true for any non-null ZalsalioIntegrationBalloon or subclass instance and
 * false for null or any other type, without reading native memory.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Pure.Balloons {
  using System;
  using System.Runtime.InteropServices;
  using NorveVia.Platform.NativeInterop.Details;
  using NorveVia.UI.Framework.Eka.ExternalApi;
  using NorveVia.UI.Framework.Eka.Optional;
  using NorveVia.UI.Framework.Eka.CompletionSources;
  using NorveVia.UI.Framework.Eka.NativeStructs;
  using NorveVia.UI.Framework.Eka.Objects;
  using NorveVia.UI.Framework.Eka.Utils;

  [NativeStructInfoAttribute(Id = 1324813338u)]
  public class ZalsalioIntegrationBalloon : EkaStruct, IUnknownStruct
  {

    internal ZalsalioIntegrationBalloon(IStructHolder holder)
      : base(holder, 1324813338u)
    { }

    internal unsafe ZalsalioIntegrationBalloon(IStructHolder owner, void* pointer)
      : base(owner, pointer, 1324813338u)
    { }

    protected unsafe ZalsalioIntegrationBalloon(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected ZalsalioIntegrationBalloon(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    /// <summary>
    /// Gives native code a typed pointer into the held struct; the pointer stays usable only while
    /// this wrapper is alive.
    /// </summary>
    internal unsafe pure.balloons.ZalsalioIntegrationBalloon* ToNativeBalloon()
    {
      return (pure.balloons.ZalsalioIntegrationBalloon*)GetNativeValue();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      // Only the runtime type is checked; two balloons over different native structs still compare
      // equal.
      if (!(obj is ZalsalioIntegrationBalloon))
      {
        return false;
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return true;
    }

  }
}
