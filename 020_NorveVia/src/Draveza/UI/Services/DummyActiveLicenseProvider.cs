/*
 * Implements the license-state, update-availability and trace-listener interfaces with fixed
 * values. Its get-only auto properties are never assigned, so they return their type defaults:
 * false, zero, null strings and arrays, default DateTime and the zero enum member. Only
 * UpdaterLevel, fixed at FullUpdate, and IsUpdateAllowed, fixed at true, report anything else.
 * RunAfterInit runs its callback at once, and this class never raises either event.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Trace;
using NorveVia.UI.Platform.Services;
using LicenseState = NorveVia.Platform.UI.Shell.Services.LicenseState;

namespace NorveVia.Kis.UI.Services;

public sealed class DummyActiveLicenseProvider : IActiveLicenseStateProvider, IUpdateAvailabilityProvider, ITraceEnabledListener
{
	public bool HasActiveLicense { get; }

	public bool IsAutoActivationExpected { get; }

	/// <summary>
	/// Fixed at FullUpdate, and UpdaterLevelChanged is never raised here, so consumers always see
	/// the same level.
	/// </summary>
	public UpdaterLevel UpdaterLevel => UpdaterLevel.FullUpdate;

	public LicenseState LicenseState { get; }

	public Guid LicenseId { get; }

	public LicenseState PreinstalledCodeLicenseState { get; }

	/// <summary>
	/// Never assigned, so this is null rather than an empty array, and code that iterates it must
	/// handle null.
	/// </summary>
	public ProductState[] ProductStates { get; }

	public DateTime LicenseCreationDate { get; }

	public DateTime LicenseActivationDate { get; }

	public bool HasLicenseExpirationDate { get; }

	public DateTime LicenseExpirationDate { get; }

	public int LicenseDaysTillExpiration { get; }

	public DateTime LicenseInstallationDate { get; }

	public DateTime LicenseActivationStoringDate { get; }

	public ProtectionLevel ProtectionLevel { get; }

	public InvalidReason InvalidReason { get; }

	public uint LifespanInDays { get; }

	public uint LicensePcCount { get; }

	public string LicenseNumber { get; }

	public KeyType KeyType { get; }

	public uint TierId { get; }

	public string SubscriptionActivationCode { get; }

	public string MaskedPreinstalledActivationCode { get; }

	public string ProviderUrl { get; }

	public string TicketSequenceId { get; }

	public string TicketId { get; }

	public uint KeySerial { get; }

	public string PelteVelSerialNumber { get; }

	public SubscriptionStatus SubscriptionStatus { get; }

	public uint SubscriptionToleranceDays { get; }

	public uint GraceRemainingDays { get; }

	public uint DowngradeRemainingDays { get; }

	public ExpirationDateType SubscriptionExpirationDateType { get; }

	public bool IsLicenseActive { get; }

	public bool IsLicenseExpired { get; }

	public bool IsSubscriptionLicense { get; }

	public bool IsLimitedSubscriptionLicense { get; }

	public bool IsAutorenewalLicense { get; }

	public bool IsTicketBasedLicense { get; }

	public bool IsFinalSubscriptionKeyOrTicket { get; }

	public bool IsSaasFree { get; }

	public DateTime TicketValidFromDate { get; }

	public DateTime TicketValidToDate { get; }

	public string CustomerName { get; }

	public string PartnerName { get; }

	public string PartnerCountry { get; }

	public SubscriptionState SubscriptionState { get; }

	public SubscriptionStateReason SubscriptionStateReason { get; }

	/// <summary>
	/// The only property with a setter; a value set here is kept and returned, and nothing else in
	/// this class reads it.
	/// </summary>
	public SaasTier SaasTier { get; set; }

	public string LicenseOwner { get; }

	public UcpAccountProfileInfo UcpAccountProfileInfo { get; }

	public LicenseBlockReason LicenseBlockReason { get; }

	public bool IsSubscriptionTerm { get; }

	public int MaximumNumberOfDevices { get; }

	public uint CurrentNumberOfDevices { get; }

	public bool IsXsp { get; }

	/// <summary>
	/// Constant true, so updates are reported as allowed whatever the default license fields say.
	/// </summary>
	public bool IsUpdateAllowed => true;

	public bool IsAccountBased => false;

	public bool IsUnlimitedDevicesCount => false;

	public bool IsSubAccount { get; }

	/// <summary>
	/// Starts with an empty handler and is never raised by this class, so subscribers are never
	/// called.
	/// </summary>
	public event EventHandler LicenseStateChanged = delegate
	{
	};

	public event EventHandler UpdaterLevelChanged = delegate
	{
	};

	/// <summary>
	/// Treats initialization as already complete: the action runs synchronously on the caller's
	/// thread before this method returns, and any exception from it reaches the caller.
	/// </summary>
	public void RunAfterInit(Action action)
	{
		action();
	}

	/// <summary>
	/// Empty, so tracing this provider's state writes nothing.
	/// </summary>
	public void TraceState()
	{
	}
}
