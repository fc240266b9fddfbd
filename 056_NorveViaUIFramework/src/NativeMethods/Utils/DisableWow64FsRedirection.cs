/*
 * Turns off WOW64 file system redirection while the object lives: the constructor turns it off by
 * default, the setter calls the Kernel32 disable or revert function, and Dispose reverts it.
 */
using System;

using NorveVia.UI.Framework.NativeMethods.Api.Kernel32;
using static NorveVia.UI.Framework.NativeMethods.Api.Kernel32.Kernel32Dll;

namespace NorveVia.UI.Framework.FileSystem;

public sealed class DisableWow64FsRedirection : IDisposable {
  public DisableWow64FsRedirection( bool isRedirectionDisabled = true ) {
    IsRedirectionDisabled = isRedirectionDisabled;
  }

  public bool IsRedirectionDisabled {
    get {
      return _isRedirectionDisabled;
    }
    set {
      // On 32-bit Windows nothing changes and the property stays false.
      if( !Environment.Is64BitOperatingSystem ) {
        return;
      }
      if( _isRedirectionDisabled == value ) {
        return;
      }
      _isRedirectionDisabled = value;
      if( _isRedirectionDisabled ) {
        Wow64DisableWow64FsRedirection( ref _wow64Value );
      } else {
        // Passes back the value that the earlier disable call stored.
        Wow64RevertWow64FsRedirection( _wow64Value );
      }
    }
  }

  public void Dispose() {
    IsRedirectionDisabled = false;
  }

  private bool _isRedirectionDisabled;
  private IntPtr _wow64Value = IntPtr.Zero;
}
