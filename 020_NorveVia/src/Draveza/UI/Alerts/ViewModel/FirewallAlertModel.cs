using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Platform.Services.ViewModel;
using NorveVia.Platform.NativeInterop.Enums.Protection;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Log;
using System.Runtime.CompilerServices;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
	/// <summary>
	/// Describes the header texts supported by the presentation formation logic.
	/// </summary>
	public enum FirewallAlertHeader
	{
		/// <summary>
		/// Members without a port suffix are used when the port is known. The WithoutPort variants
		/// pick a header text that has no port.
		/// </summary>
		RawSocket,
		TcpOutbound,
		TcpInbound,
		UdpOrIcmpOutbound,
		UdpOrIcmpInbound, 
		TcpOutboundWithoutPort,
		TcpInboundWithoutPort,
		UdpOrIcmpOutboundWithoutPort,
		UdpOrIcmpInboundWithoutPort,
	}

	/// <summary>
	/// Describes the main window alert types supported by the UI.
	/// </summary>
	public enum FirewallAlertType
	{
		/// <summary>
		/// Mirrors the first five FirewallAlertHeader members in the same order, so a conversion by
		/// numeric value maps each type to its port header.
		/// </summary>
		RawSocket,
		TcpOutbound,
		TcpInbound,
		UdpOrIcmpOutbound,
		UdpOrIcmpInbound
	}
	
}
