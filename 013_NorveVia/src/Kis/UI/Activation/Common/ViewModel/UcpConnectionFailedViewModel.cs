/*
 * View model for the failed UCP connection screen, built on a proxy settings request holder. Its
 * command raises the holder's interaction request, and it exposes the request object the holder
 * returns so the view can bind to it.
 */
using System.Windows.Input;

using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Activation.Common.ViewModel;

public sealed class UcpConnectionFailedViewModel : BaseViewModel
{
  public UcpConnectionFailedViewModel(IProxyServerSettingsRequestHolder proxyServerSettingsRequestHolder)
  {
    // A null holder is rejected here, before either member is read from it.
    Guard.ArgumentIsNotNull(proxyServerSettingsRequestHolder);
    ShowProxySettingsCommand = new DelegateCommand(proxyServerSettingsRequestHolder.RaiseInteractionRequest);
    ProxyServerSettingsRequest = proxyServerSettingsRequestHolder.GetInteractionRequest();
  }

  public object ProxyServerSettingsRequest { get; }
  public ICommand ShowProxySettingsCommand { get; }
}
