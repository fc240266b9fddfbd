// The VPN statement interfaces, moved from Ksde.Common.Pending.cs. Two members are mended to the form that
// 055's callers use (VpnStatementProviderWrapper, VpnStatementViewModel, TfuSucceededPageViewModel): the
// provider's GetStatement takes a VpnStatementConfig, and a statement's GetInfo answers the VpnStatementInfo
// that holds that config and the agreement's data.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

/// <summary>
/// The Id attribute binds this interface to its native counterpart; changing it breaks the lookup.
/// </summary>
[Interface(Id = 2892903248)]
public interface IVpnStatement : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	VpnProvider GetProvider();

	/// <summary>
	/// U1 marshals the bool as a single byte, matching the native one-byte bool rather than the
	/// four-byte default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool IsAccepted();

	VpnStatementInfo GetInfo();

	[return: MarshalAs(UnmanagedType.U1)]
	bool SetAcceptanceState(
		[MarshalAs(UnmanagedType.U1)]
		bool isAccepted);
};

[Interface(Id = 3986534057)]
public interface IVpnStatementProviderEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnAcceptanceStateChanged(IVpnStatement statement);
};

[Interface(Id = 540426622)]
public interface IVpnStatementProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	IVpnStatement GetStatement(VpnStatementConfig config);
	/// <summary>
	/// The statement is valid only when the returned code reports success.
	/// </summary>
	ResultCode GetAcceptedStatement(out IVpnStatement statement);
};

} //namespace NorveVia.Platform.NativeInterop.Eka.Ksde
