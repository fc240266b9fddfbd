/*
 * Contract for the failed UCP connection view model: retry, proxy settings and support commands,
 * plus the proxy settings request object.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Activation.Common.ViewModel;

public interface IUcpConnectionFailedViewModel : INotifyPropertyChanged
{
  ICommand RetryCommand { get; }
  ICommand ShowProxySettingsCommand { get; }
  ICommand ShowSupportCommand { get; }
  object ProxyServerSettingsRequest { get; }
}
