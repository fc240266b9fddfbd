/*
 * Declares the contracts for Wi-Fi protection control and UI navigation. The provider sets the
 * allowed state, reads the current state and returns a subscription interface. That interface's
 * Subscribe returns an events object, and its Unsubscribe takes that object back.
 * IWiFiProtectionStateEvents receives changes through OnStateChanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde.InterproductFacade
	{
		public enum LicenseType: uint
		{
			Unknown = 0,
			Commercial = 1,
			Subscription = 2
		}

		/// <summary>
		/// Enable is 0, so a zero-initialized value means protection is enabled.
		/// </summary>
		public enum WifiProtectionState: uint
		{
			Enable = 0,
			Disable = 1
		}

		public enum WifiProtectionStateReason: uint
		{
			BySettings = 0,
			ByOtherProduct = 1
		}

		[InterfaceAttribute(Id = 583496132u)]
		public interface IWiFiProtectionStateEventsSubscription: IUnknownInterface, IDisposable
		{
			NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionStateEvents Subscribe();
			[return:MarshalAs(UnmanagedType.U1)]
			bool Unsubscribe(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionStateEvents subscriber);
		}
		[InterfaceAttribute(Id = 1336310183u)]
		public interface IWiFiProtectionStateProvider: IUnknownInterface, IDisposable
		{
			/// <summary>
			/// Takes the two-value WifiProtectionState enum, while GetProtectionState returns the
			/// separately declared WiFiProtectionState type; the two names differ only in the case
			/// of the F.
			/// </summary>
			[return:MarshalAs(UnmanagedType.U1)]
			bool SetAllowableProtectionState(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WifiProtectionState state);
			NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionState GetProtectionState();
			IWiFiProtectionStateEventsSubscription GetSubscriptionIface();
		}
		[InterfaceAttribute(Id = 2499991964u)]
		public interface IWiFiProtectionStateEvents: IUnknownInterface, IDisposable
		{
			[return:MarshalAs(UnmanagedType.U1)]
			bool OnStateChanged(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.WiFiProtectionState state);
		}
		[InterfaceAttribute(Id = 3581582639u)]
		public interface IKisUiControl: IUnknownInterface
		{
			ResultCode Navigate(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KisNavigationTarget controlId);
		}

		public enum LicenseStateMode: uint
		{
			Unusable = 0,
			Paid = 1,
			Free = 2
		}
	
		#pragma warning disable 169, 414
		[StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
		[NativeCppClassAttribute]
		struct KisUiControlStub
		{
			private long agnh;
		}

		[StructLayoutAttribute(LayoutKind.Sequential, Size = 24)]
		[NativeCppClassAttribute]
		struct WiFiProtectionStateEventsStub
		{
			private long agmm;
		}

		#pragma warning restore 169, 414
	}
}
