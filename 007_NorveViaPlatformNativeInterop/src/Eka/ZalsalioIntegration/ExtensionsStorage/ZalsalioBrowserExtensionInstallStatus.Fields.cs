namespace NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.ExtensionsStorage {
  using System;
  using System.Runtime.InteropServices;

  // The install flags that Equals and the browser extension views read besides Chrome. The native
  // layout gives no offsets: it is inferred, one byte a browser after Chrome (at 0), in the order
  // that Equals names them.
  public partial class ZalsalioBrowserExtensionInstallStatus
  {
    public bool Firefox
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get => GetFlag(1);
      [param: MarshalAs(UnmanagedType.U1)]
      set => SetFlag(1, value);
    }

    public bool EdgeChromium
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get => GetFlag(2);
      [param: MarshalAs(UnmanagedType.U1)]
      set => SetFlag(2, value);
    }

    public bool YandexBrowser
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get => GetFlag(3);
      [param: MarshalAs(UnmanagedType.U1)]
      set => SetFlag(3, value);
    }

    public bool Opera
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get => GetFlag(4);
      [param: MarshalAs(UnmanagedType.U1)]
      set => SetFlag(4, value);
    }

    public bool OperaGX
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get => GetFlag(5);
      [param: MarshalAs(UnmanagedType.U1)]
      set => SetFlag(5, value);
    }

    private unsafe bool GetFlag(int offset)
    {
      bool rval = *((byte*)GetNativeValue() + offset) != 0;
      GC.KeepAlive(this);
      return rval;
    }

    private unsafe void SetFlag(int offset, bool value)
    {
      *((byte*)GetNativeValue() + offset) = value ? (byte)1 : (byte)0;
      GC.KeepAlive(this);
    }
  }
}
