using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {

/// <summary>
/// Values cross the native boundary as uint, so members keep their declared order and inserting one
/// in the middle shifts every later value.
/// </summary>
public enum VpnProtocol : uint
{
	Auto,
	OpenVpn,
	Hydra,
	WireGuard,
	AmneziaWG,
	// The protocols 055's region lists accept for gaming and double-VPN locations: the next free values.
	PerAppTunnel,
	VpnPreferred,
	// The L2TP protocol (split tunnelling needs the WireGuard compatibility flag on it) and the list's
	// placeholder that is no choice, which 055's main settings page reads: the next free values.
	VpnkitL2TP,
	Unknown
}

public enum VpnFeedbackTrigger : uint
{
	SplitTunnelingSettingsEntered,
	WifiSmartProtectionEnabled,
	LocationAddedToFavorites,
	/// <summary>
	/// Counts the three real triggers before it; new triggers go above it so the count stays right.
	/// </summary>
	EnumValidValuesCount,
	/// <summary>
	/// Sentinel set to uint.MaxValue so it can never collide with a counted trigger.
	/// </summary>
	Undefined = 4294967295,
	// 055's names for the same three triggers (nothing reads this enum by name): the panels' names, and the
	// survey's (st, adaptivity and favourites, in this enum's order: a reading).
	SplitTunneling = SplitTunnelingSettingsEntered,
	FavoriteRegions = LocationAddedToFavorites,
	SecureTransfer = SplitTunnelingSettingsEntered,
	AdaptiveConnection = WifiSmartProtectionEnabled,
	FavouriteSummary = LocationAddedToFavorites,
	// The main window's name: the one trigger with no panel of its own (split tunnelling and favourites have
	// panels), whose detail the main window shows itself (a reading).
	ShowFeedback = WifiSmartProtectionEnabled,
}

public enum VpnAction : uint
{
	Connect,
	Ignore
}

public enum ReconnectCondition : uint
{
	None,
	Force,
	LocationDiffer,
	// 055's paid-connection proposal reconnects with this condition (appended; no value is given anywhere, so the
	// next free value).
	PlusLocation,
	// The cannot-establish balloon's retry reconnects with this condition: the next free value.
	IfConditionsSatisfied,
	// The split-tunnelling settings reconnect only a connected session: the next free value.
	ReconnectConditionConnected
}

public enum TrafficBindMode : uint
{
	InTunnel,
	OutOfTunnel
}

/// <summary>
/// Ready is zero, so a default-initialised value reads as ready.
/// </summary>
public enum ReadinessState : uint
{
	Ready,
	CheckInProgress,
	LicenseIncompatible,
	NetworkError,
	InfraError,
	// The name 055's VpnProviderModeFacade reads (the GUI is blocked without a licence); next free value.
	NoLicense,
	// The names 055's InitializationService reads: the configured (ready) and not yet configured (check in
	// progress) states are second names; the failed and deprecated states take the next free values.
	WorkConfigured = Ready,
	WorkNotConfigured = CheckInProgress,
	ConnectivityAuthenticationFailed = NoLicense + 1,
	Deprecated
}

[Interface(Id = 1063220770)]
public interface IVpnReadinessStateEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnReadinessStateChanged(ReadinessState state);
};

[Interface(Id = 1938419381)]
public interface IVpnReadinessStateProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	ReadinessState GetState();

	[return: MarshalAs(UnmanagedType.U1)]
	bool RefreshState();
};

public enum SecurityWeakness : uint
{
	NoPassword,
	PublicNetwork,
	PopularSSID,
	WeakEncryption,
	WPSAvailable,
	// The names 055's insecure Wi-Fi settings list (another generation) has no member for: next free values.
	WpaTkipUsed,
	UnknownSecret
}

public enum ProtectionFeature : uint
{
	AntiBanner,
	AntiTracking,
	BasicVpnProtection
}

public enum VpnProviderSource : uint
{
	License,
	VpnStatement,
	RegionalSettings,
	// The name 055's VpnProviderModeFacade gives the provider worked out from the regional settings.
	Calculated = RegionalSettings,
}

} //namespace NorveVia.Platform.NativeInterop.Eka.Ksde




namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade {

public enum FacadeEvents : uint
{
	OnUcpConnected,
	OnResetNotifications,
	OnLicenseChanged,
	OnUserImportantActivityUpdate,
	OnDndModeSettingsChanged,
};

/// <summary>
/// Explicit values must match native codes exactly; they are not contiguous, so they cannot be used
/// as indexes.
/// </summary>
public enum FeatureSet : uint
{
	/// <summary>
	/// Zero means the set is not known.
	/// </summary>
	SetUnknown,
	
	SetKscFree = 240,
	SetKav = 250,
	SetKis = 248,
	SetKscp = 246,
	SetPremium = 338,
	SetZennonix = 244,
	SetZennonixFs = 242,
};

}


namespace NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat {

public enum SaleItemsPriority : uint
{
	MinimalPrice,
	Explicit
}

}




namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade {

public enum AntibannerState : uint
{
	/// <summary>
	/// Zero is Unsupported, so an uninitialised value means the feature is absent rather than off.
	/// </summary>
	Unsupported = 0,
	Disabled    = 1,
	Enabled     = 2,
}

public enum AntitrackingState : uint
{
	Unsupported = 0,
	Disabled    = 1,
	Monitor     = 2,
	Block       = 3,
}

/// <summary>
/// Values are fixed native codes and must match them exactly; zero means unknown.
/// </summary>
public enum BbTierLicenseType : uint
{
	Unknown     = 0,

	TierStandard = 234,
	TierPlus	 = 236,
	TierPremium  = 290,
};

[Interface(Id = 256892112)]
public interface IKisAntiBannerStateEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnStateChanged();
};

[Interface(Id = 1376150343)]
public interface IKisAntiBannerStateEventsSubscription : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	KisAntiBannerStateEvents Subscribe();

	/// <summary>
	/// Pass the exact object returned by Subscribe.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool Unsubscribe(KisAntiBannerStateEvents subscriber);
};

[Interface(Id = 777918639)]
public interface IKisAntiTrackingStateEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnStateChanged(
		[MarshalAs(UnmanagedType.U1)]
		bool param_0);
};

[Interface(Id = 1213095430)]
public interface IKisAntiTrackingStateEventsSubscription : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	KisAntiTrackingStateEvents Subscribe();

	[return: MarshalAs(UnmanagedType.U1)]
	bool Unsubscribe(KisAntiTrackingStateEvents subscriber);
};

public enum KisNavigationTarget : uint
{
	SettingsWindow			= 0,
	AntiTrackingWindow		= 1,
	AntiBannerWindow		= 2,
	// The Kis page that 055's main settings page opens for the adaptive settings: the next free value.
	KES						= 3,
}

} //namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade




namespace NorveVia.Platform.NativeInterop.Eka.Ksde.Ui {

[Interface(Id = 2243383430)]
public interface IWindowNavigator : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
{
	/// <summary>
	/// windowId is a plain int, so callers convert KisNavigationTarget explicitly.
	/// </summary>
	ResultCode Navigate(int windowId);
};

[Interface(Id = 1745077215)]
public interface IServiceLifetimeManager : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool Run();
};

[Interface(Id = 4041022203)]
public interface IDeferredRemovalBalloons : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	IList<string> GetBalloons();

	[return: MarshalAs(UnmanagedType.U1)]
	bool StopCollectingBalloons();
};

} //namespace NorveVia.Platform.NativeInterop.Eka.Ksde.Ui
