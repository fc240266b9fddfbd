/*
 * Forwards a request to set global proxy credentials for a URL to the system proxy credentials
 * manager, passing the URL's absolute form.
 */
using System;

using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.Controls.Browser
{
  public class SystemCredentialsManager : ISystemCredentialsManager
  {
    private readonly ISystemProxyCredentialsManager _systemProxyCredentialsManager;

    public SystemCredentialsManager(ISystemProxyCredentialsManager systemProxyCredentialsManager)
    {
      Guard.ArgumentIsNotNull(systemProxyCredentialsManager);

      _systemProxyCredentialsManager = systemProxyCredentialsManager;
    }

    public bool TrySetGlobalCredentials(Uri url)
    {
      // True only when the result is exactly sOk; any other result code, including other non-error
      // codes, gives false.
      return _systemProxyCredentialsManager.TrySetGlobalCredentials(url.AbsoluteUri) == NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk;
    }
  }
}
