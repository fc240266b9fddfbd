/*
 * A user-entered VPN address that can be deleted: its delete command passes the address to the
 * supplied callback, next to the connect command built by the base class.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.RaVpn.ViewModel;

public sealed class ManualVpnAddressViewModel : BaseRaVpnNodeViewModel
{
	public ManualVpnAddressViewModel(string serverAddress, Action<string> connectAction, Action<string> deleteAction) : base(serverAddress, connectAction)
	{
		Guard.ArgumentIsNotNull(deleteAction);

		DeleteCommand = new DelegateCommand(() => deleteAction(ServerAddress));
	}

	public override bool CanBeDeleted => true;
	public override DelegateCommand DeleteCommand { get; }
}
