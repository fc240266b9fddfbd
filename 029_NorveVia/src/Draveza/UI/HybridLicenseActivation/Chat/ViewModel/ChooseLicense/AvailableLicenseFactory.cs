/*
 * Builds AvailableLicenseViewModel instances for the license-choice step. Per-license data comes
 * from the caller. The product type, name provider and extend-button factory are captured once at
 * construction and passed unchanged to each view model.
 */
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel.ChooseLicense;

public sealed class AvailableLicenseFactory
{
	/// <summary>
	/// Both reference arguments are null-checked; the product type is stored without any check.
	/// </summary>
	public AvailableLicenseFactory(ProductType currentProductType, ILicenseNameProvider licenseNameProvider, ExtendNoSlotsButtonFactory extendButtonFactory)
	{
		Guard.ArgumentIsNotNull(licenseNameProvider, null, "licenseNameProvider");
		Guard.ArgumentIsNotNull(extendButtonFactory, null, "extendButtonFactory");
		_currentProductType = currentProductType;
		_licenseNameProvider = licenseNameProvider;
		_extendButtonFactory = extendButtonFactory;
	}

	/// <summary>
	/// Each call returns a new view model, and extendContent, which may hold no value, is forwarded
	/// as given.
	/// </summary>
	public AvailableLicenseViewModel CreateAvailableLicense(RequestedLicenseInfo licenseInfo, ActivateAction activateAction, Option<ExtendApplicationButtonSettings> extendContent)
	{
		return new AvailableLicenseViewModel(licenseInfo, activateAction, extendContent, _currentProductType, _licenseNameProvider, _extendButtonFactory);
	}

	private readonly ProductType _currentProductType;

	private readonly ILicenseNameProvider _licenseNameProvider;

	private readonly ExtendNoSlotsButtonFactory _extendButtonFactory;
}
