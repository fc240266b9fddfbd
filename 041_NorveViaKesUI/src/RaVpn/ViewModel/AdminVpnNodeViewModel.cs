/*
 * Wraps an administrator-provided node as a VPN entry that cannot be deleted: the node's address
 * feeds the base connect command, and the node's title is shown as the server name.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RaVpn;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.RaVpn.ViewModel;

public sealed class AdminVpnNodeViewModel : BaseRaVpnNodeViewModel
{
	/// <summary>
	/// The node is null-checked inside the base call because the base constructor runs before this
	/// body and dereferences it.
	/// </summary>
	public AdminVpnNodeViewModel(Node node, Action<string> connectAction) : base(Guard.EnsureArgumentIsNotNull(node).Address, connectAction)
	{
		Guard.ArgumentIsNotNull(connectAction);

		Node = Guard.EnsureArgumentIsNotNull(node);
	}

	public Node Node { get; }
	public override string ServerName => Node.Title;
	public override bool CanBeDeleted => false;
	public override DelegateCommand DeleteCommand => null;
}
