/*
 * Opens the TfuChangesLink address from the injected ProductUrlProvider in the default web
 * browser. The provider is checked for null when the service is built and kept for later OpenLink
 * calls.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.Services;

public sealed class OpenWhatsNewLinkService
{
  private readonly ProductUrlProvider _urlProvider;

  public OpenWhatsNewLinkService(ProductUrlProvider urlProvider)
  {
    Guard.ArgumentIsNotNull(urlProvider);

    _urlProvider = urlProvider;
  }

  public void OpenLink()
  {
    WebBrowserLauncher.OpenInDefaultBrowserAsync(_urlProvider.TfuChangesLink);
  }
}
