/*
 * Wraps a native record of per-browser extension install flags and compares two records flag by
 * flag. Chrome reads and writes its flag as a single byte at the start of the native struct.
 * Equals requires Chrome, Firefox, EdgeChromium, YandexBrowser, Opera and OperaGX to be equal and
 * stops at the first difference. Each access ends with GC.KeepAlive so the wrapper stays reachable
 * while native memory is touched.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.ExtensionsStorage {
  using System;
  using System.Runtime.InteropServices;
  using NorveVia.Platform.NativeInterop.Details;
  using NorveVia.UI.Framework.Eka.ExternalApi;
  using NorveVia.UI.Framework.Eka.Optional;
  using NorveVia.UI.Framework.Eka.CompletionSources;
  using NorveVia.UI.Framework.Eka.NativeStructs;
  using NorveVia.UI.Framework.Eka.Objects;
  using NorveVia.UI.Framework.Eka.Utils;

  [NativeStructInfoAttribute(Id = 1183786222u)]
  public partial class ZalsalioBrowserExtensionInstallStatus : EkaStruct, IUnknownStruct
  {

    internal ZalsalioBrowserExtensionInstallStatus(IStructHolder holder)
      : base(holder, 1183786222u)
    { }

    internal unsafe ZalsalioBrowserExtensionInstallStatus(IStructHolder owner, void* pointer)
      : base(owner, pointer, 1183786222u)
    { }

    protected unsafe ZalsalioBrowserExtensionInstallStatus(IStructHolder owner, void* pointer, uint id)
      : base(owner, pointer, id)
    { }

    protected ZalsalioBrowserExtensionInstallStatus(IStructHolder holder, uint id)
      : base(holder, id)
    { }

    internal unsafe zalsalio_integration.extensions_storage.ZalsalioBrowserExtensionInstallStatus* ToNativeInstallStatus()
    {
      return (zalsalio_integration.extensions_storage.ZalsalioBrowserExtensionInstallStatus*)GetNativeValue();
    }

    public unsafe bool Chrome
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // Any nonzero byte counts as true, so a native value of 2 reads as true and equals another
        // record whose byte is 1.
        bool rval = *(byte*)(GetNativeValue()) != 0;
        GC.KeepAlive(this);
        return rval;
      }
      // U1 marshals the bool as one byte; the setter stores the managed bool directly into the
      // native byte.
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        *(bool*)(GetNativeValue()) = value;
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
      ZalsalioBrowserExtensionInstallStatus otherCasted = obj as ZalsalioBrowserExtensionInstallStatus;
      if (otherCasted == null)
      {
        return false;
      }
      bool rval;
      // Getter results are compared rather than raw bytes, so differing nonzero values still
      // match.
      if (Chrome == otherCasted.Chrome && Firefox == otherCasted.Firefox && EdgeChromium == otherCasted.EdgeChromium && YandexBrowser == otherCasted.YandexBrowser && Opera == otherCasted.Opera && OperaGX == otherCasted.OperaGX)
      {
        rval = true;
      }
      else
      {
        rval = false;
      }
      GC.KeepAlive(this);
      GC.KeepAlive(obj);
      GC.KeepAlive(this);
      return rval;
    }
  }
}
