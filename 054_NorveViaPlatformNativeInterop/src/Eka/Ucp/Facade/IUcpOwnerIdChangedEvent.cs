/*
 * Notified with the new account id string when the owner id changes, and answers with a one-byte
 * bool.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	[Interface(Id = 0xC9626655u)]
	public interface IUcpOwnerIdChangedEvent : IUnknownInterface, IDisposable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnUcpOwnerIdChanged(string myAccountId);
	}
}
