/*
 * Declares the interfaces for reaching the VPN facade. A provider hands out the facade adapter.
 * The adapter reports license, region, traffic and VPN state, starts and stops the VPN connection,
 * navigates the UI and fires events. License and VPN state changes are received by getting a
 * subscription interface, calling Subscribe for an events object and later calling Unsubscribe
 * with that same object. IKsdeFacadeConnectionEvents receives the adapter when the facade connects
 * and a call when it disconnects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde
	{
		[InterfaceAttribute(Id = 1762139262u)]
		public interface IKsdeFacadeProvider: IUnknownInterface, IDisposable
		{
			ResultCode GetFacade(out IKsdeFacadeAdapter ksdeFacade);
		}
		[InterfaceAttribute(Id = 33547043u)]
		public interface IKsdeFacadeAdapter: IUnknownInterface, IDisposable
		{
			/// <summary>
			/// The methods returning ResultCode deliver their data through out parameters, while
			/// the bool methods answer directly with a one-byte bool.
			/// </summary>
			ResultCode GetLicenseInfo(out NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KsdeLicenseInfo licenseInfo);
			ResultCode GetLicenseEventsSubscription(out IKsdeLicenseEventsSubscription subscriptionIface);
			ResultCode GetRegionsInfo(out IList<NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.RegionInfo> regionsInfo);
			ResultCode GetTrafficInfo(out NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.RemainingTrafficInfo trafficInfo);
			ResultCode GetSubscriptionUrl(string controlItem, out string url);
			[return:MarshalAs(UnmanagedType.U1)]
			bool IsAntiBannerEnabled();
			[return:MarshalAs(UnmanagedType.U1)]
			bool IsAntiTrackingEnabled();
			[return:MarshalAs(UnmanagedType.U1)]
			bool HasConnectionWithInfra();
			[return:MarshalAs(UnmanagedType.U1)]
			bool RefreshInfraConnectionState();
			[return:MarshalAs(UnmanagedType.U1)]
			bool Navigate(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KsdeNavigationTarget controlId);
			[return:MarshalAs(UnmanagedType.U1)]
			bool IsConnectionAllowedByLicense(string region);
			/// <summary>
			/// Takes the region as a string, in the same form IsConnectionAllowedByLicense accepts,
			/// along with an ActionReason for the scenario that triggered the connection.
			/// </summary>
			[return:MarshalAs(UnmanagedType.U1)]
			bool ConnectVpn(string region, NorveVia.Platform.NativeInterop.Eka.Ksde.ActionReason scenario);
			[return:MarshalAs(UnmanagedType.U1)]
			bool DisconnectVpn();
			ResultCode GetVpnState(out NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.VpnConectionState state);
			ResultCode GetVpnConnectionEventsSubscription(out IKsdeVpnConnectionEventsSubscription subscriptionIface);
			/// <summary>
			/// Unlike the other getters, this returns the provider directly rather than through an
			/// out parameter with a result code.
			/// </summary>
			NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateProvider GetWiFiProtectionStateProvider();
			[return:MarshalAs(UnmanagedType.U1)]
			bool FireEvent(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.FacadeEvents @event);
			/// <summary>
			/// Carries the event kind plus an EkaStruct payload; FireEvent is the variant without a
			/// payload.
			/// </summary>
			[return:MarshalAs(UnmanagedType.U1)]
			bool FireCompoundEvent(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.FacadeEvents @event, EkaStruct payload);
		}
		[InterfaceAttribute(Id = 2820556879u)]
		public interface IKsdeProductControl: IUnknownInterface, IDisposable
		{
			[return:MarshalAs(UnmanagedType.U1)]
			bool IsInstalled();
			[return:MarshalAs(UnmanagedType.U1)]
			bool IsRunning();
			[return:MarshalAs(UnmanagedType.U1)]
			bool Run(ProductRunParams @params);
			[return:MarshalAs(UnmanagedType.U1)]
			bool ReinitializeFacade();
		}
		[InterfaceAttribute(Id = 3557874953u)]
		public interface IKsdeUiNavigator: IUnknownInterface, IDisposable
		{
			ResultCode Navigate(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KsdeNavigationTarget controlId);
		}
		[InterfaceAttribute(Id = 4246525638u)]
		public interface IKsdeFacadeConnectionEvents: IUnknownInterface, IDisposable
		{
			/// <summary>
			/// Passes the connected adapter as an argument, so a listener can get it here instead
			/// of through IKsdeFacadeProvider.
			/// </summary>
			[return:MarshalAs(UnmanagedType.U1)]
			bool OnFacadeConnected(IKsdeFacadeAdapter ksdeFacade);
			[return:MarshalAs(UnmanagedType.U1)]
			bool OnFacadeDisconnected();
		}
		[InterfaceAttribute(Id = 1826091952u)]
		public interface IKsdeLicenseEvents: IUnknownInterface, IDisposable
		{
			[return:MarshalAs(UnmanagedType.U1)]
			bool OnKsdeLicenseChanged();
		}
		[InterfaceAttribute(Id = 3634495778u)]
		public interface IKsdeLicenseEventsSubscription: IUnknownInterface, IDisposable
		{
			/// <summary>
			/// Subscribe returns the events object and Unsubscribe takes it back, so the caller
			/// keeps that object for as long as the subscription lasts.
			/// </summary>
			KsdeLicenseEvents Subscribe();
			[return:MarshalAs(UnmanagedType.U1)]
			bool Unsubscribe(KsdeLicenseEvents subscriber);
		}
		[InterfaceAttribute(Id = 2531508609u)]
		public interface IKsdeVpnConnectionEvents: IUnknownInterface, IDisposable
		{
			[return:MarshalAs(UnmanagedType.U1)]
			bool OnConnectionStateChanged(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.VpnConectionState state);
		}
		[InterfaceAttribute(Id = 1172890322u)]
		public interface IKsdeVpnConnectionEventsSubscription: IUnknownInterface, IDisposable
		{
			KsdeVpnConnectionEvents Subscribe();
			[return:MarshalAs(UnmanagedType.U1)]
			bool Unsubscribe(KsdeVpnConnectionEvents subscriber);
		}
	}
}
