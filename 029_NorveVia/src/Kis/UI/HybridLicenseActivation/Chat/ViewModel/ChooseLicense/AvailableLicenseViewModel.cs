/*
 * View model for one license in the chat's choose-license list, built from a RequestedLicenseInfo.
 * The constructor copies the name, type, device counts and expiration details. It creates an
 * extend button only when extend content is supplied. Selecting the item, which works only when it
 * has free slots, or running ActivateCommand calls the supplied ActivateAction with this instance,
 * so the owner decides what activation means. SendShownStatistic passes through to the extend
 * button when there is one.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.Extensions.BL;
using NorveVia.Kis.UI.Common.Services.LicenseSlots;
using NorveVia.Kis.UI.ControlsExtendedKit.Converters;
using NorveVia.Kis.UI.Ucp.Services.Activation;
using NorveVia.Platform.BL.Contracts.Activation;
using NorveVia.Platform.NativeInterop.Enums.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.UI.Shell.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Services.Activation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Statistic.Paid;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel.ChooseLicense;

[UiEventStatistics(Send = Send.OnActivate)]
public sealed class AvailableLicenseViewModel : BaseViewModel
{
	private readonly ActivateAction _activateAction;
	private bool _isSelected;
	private static readonly ComponentTracer Trace = ComponentTracer.Get("ChooseLicenseScenario");
	public string ExtendTitle { get; private set; }
	public string LicenseName { get; private set; }
	public LicenseType LicenseType { get; private set; }
	public bool IsActivated { get; private set; }
	public DateTime ExpirationDateTime { get; private set; }
	public uint DaysLeft { get; private set; }
	public bool IsSubscription { get; private set; }
	public uint AllDevicesCount { get; private set; }
	public uint AvailableDevicesCount { get; private set; }
	public Guid LicenseId { get; private set; }
	/// <summary>
	/// A device limit of zero counts as not used on devices.
	/// </summary>
	public bool IsLicenseUsedOnDevices => AllDevicesCount != 0;
	public bool WillExpireToday => DaysLeft == 0;
	public bool CanExtendMaximumSlots { get; private set; }
	public bool ActiveAndHasExpiration { get; }
	public ICommand ActivateCommand { get; private set; }

	public bool IsSelected {
		get {
			return _isSelected;
		}
		set {
			// When there are no free slots, any write is ignored, both selecting and deselecting,
			// and no change notification is raised.
			if (!HasFreeSlots)
				return;

			if (_isSelected != value) {
				_isSelected = value;
				// The activate action runs only on selection, never on deselection.
				if (value)
					_activateAction(this);
				RaisePropertyChanged("IsSelected");
			}
		}
	}

	/// <summary>
	/// For example, limit 5 with usage 5 gives 0 available, so there are no free slots and
	/// selection is blocked; a limit of 0 always counts as having free slots.
	/// </summary>
	public bool HasFreeSlots => AvailableDevicesCount > 0 || AllDevicesCount == 0;
	public ExtendNoSlotsButtonViewModel ExtendNoSlotsButton { get; private set; }

	public AvailableLicenseViewModel(RequestedLicenseInfo licenseInfo, ActivateAction activateAction,
		Option<ExtendApplicationButtonSettings> extendContent, ProductType currentProductType,
		ILicenseNameProvider licenseNameProvider, ExtendNoSlotsButtonFactory extendButtonFactory)
	{
		// Starts false and becomes true only when the license has an expiration and is activated.
		ActiveAndHasExpiration = false;
		Guard.ArgumentIsNotNull(licenseInfo, null, "licenseInfo");
		Guard.ArgumentIsNotNull(activateAction, null, "activateAction");
		Guard.ArgumentIsNotNull(licenseNameProvider, null, "licenseNameProvider");
		Guard.ArgumentIsNotNull(extendContent, null, "extendContent");
		Guard.ArgumentIsNotNull(extendButtonFactory, null, "extendButtonFactory");
		_activateAction = activateAction;
		ProductType productType = ProductVersionInfoProvider.GetProductTypeFromShortString(licenseInfo.ProductType);
		// The resolved product type is used only in the trace messages below. When the short
		// string maps to int.MaxValue and the running product is Zennonix, the current product type is
		// logged instead.
		if ((int)productType == int.MaxValue && currentProductType.IsZennonix()) {
			productType = currentProductType;
		}

		LicenseName = licenseNameProvider.GetLicenseName(licenseInfo.ProductTier);
		IsActivated = licenseInfo.IsActivated;
		LicenseType = licenseInfo.LicenseType;
		// Both paid and free subscriptions count as subscriptions.
		IsSubscription = LicenseType == LicenseType.Subscription || LicenseType == LicenseType.FreeSubscription;
		AllDevicesCount = licenseInfo.DeviceLimitations;
		// The remaining slots are the device limit minus the devices already using the license.
		AvailableDevicesCount = licenseInfo.DeviceLimitations - licenseInfo.DeviceUsage;
		LicenseId = licenseInfo.LicenseId;
		Trace.TraceInformation(
			$"License {productType}. LicenseId: {LicenseId} IsActivated: {IsActivated}, IsSubscription {IsSubscription}, AllDevicesCount: {AllDevicesCount}, AvailableDevicesCount: {AvailableDevicesCount}");
		if (licenseInfo.Expiration.HasValue) {
			RequestedLicenseExpiration value = licenseInfo.Expiration.Value;
			ExpirationDateTime = value.ExpirationDate;
			DaysLeft = value.DaysLeft;
			ActiveAndHasExpiration = licenseInfo.IsActivated;
			Trace.TraceInformation(
				$"License {productType}. LicenseId {LicenseId}, ExpirationDateTime: {ExpirationDateTime}, DaysLeft: {DaysLeft}");
		}

		// Mirrors whether extend content was given; the extend button below is created under the
		// same condition.
		CanExtendMaximumSlots = extendContent.HasValue;
		// Unlike the IsSelected setter, this command does not check HasFreeSlots before calling
		// the action.
		ActivateCommand = new DelegateCommand(delegate { _activateAction(this); });
		if (extendContent.HasValue) {
			ExtendNoSlotsButton = extendButtonFactory.CreateButton("Chat.ChooseLicenseMessage.ExtendOffer",
				ExtendNoSlotsButtonStatisticsType.ChooseLicenseMessage, NoSlotsLicenseInfo.From(licenseInfo),
				extendContent.Value);
		}
	}

	public void SendShownStatistic()
	{
		// Does nothing when no extend content was supplied, since ExtendNoSlotsButton is then
		// null.
		ExtendNoSlotsButton?.SendShownStatistic();
	}
}
