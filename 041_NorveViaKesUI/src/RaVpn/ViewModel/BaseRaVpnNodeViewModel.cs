/*
 * Shared base for VPN server entries: it stores the address and builds a connect command that
 * passes that address to the supplied callback. It also tracks the connection state for the view.
 * Subclasses decide whether the entry can be deleted and supply the delete command, and they may
 * override the display name, which defaults to the address.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.RaVpnClient;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.RaVpn.ViewModel;

public abstract class BaseRaVpnNodeViewModel : BaseViewModel
{
	public abstract bool CanBeDeleted { get; }
	public abstract DelegateCommand DeleteCommand { get; }

	public BaseRaVpnNodeViewModel(string serverAddress, Action<string> connectionAction)
	{
		Guard.ArgumentIsNotNull(connectionAction);

		ServerAddress = Guard.EnsureArgumentIsNotNull(serverAddress);
		ConnectCommand = new DelegateCommand(() => connectionAction(ServerAddress));
	}

	public virtual string ServerName => ServerAddress;
	public string ServerAddress { get; }
	public DelegateCommand ConnectCommand { get; }
	public ConnectionState ConnectionState { get; private set; } = ConnectionState.Disconnected;

	public void SetConnectionState(ConnectionState connectionState)
	{
		// Notification is raised only on a real change, so setting the same state again does not
		// refresh bindings.
		if (connectionState != ConnectionState)
		{
			ConnectionState = connectionState;
			RaisePropertyChanged(nameof(ConnectionState));
		}
	}
}
