/*
 * Chat message shown when a license cannot be shared. It translates the handler's
 * sharing-availability value into an ActivationError once, in the constructor. It opts in to the
 * base exit rule, so leaving without an active license opens the license-manager choice wizard.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

[UiEventStatistics]
public sealed class ShareLicenseUnavailableMessage : ShareLicenseBaseMessage<IHybridActivationShareLicenseUnavailableHandler>
{
	/// <summary>
	/// These hold the same instances passed to the base constructor, whose own fields are private
	/// and cannot be read here.
	/// </summary>
	private readonly ViewNavigator _viewNavigator;

	private readonly UcpService _ucpService;

	private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;

	public ActivationError Error { get; }

	/// <summary>
	/// Enables the base OnExit branch that opens the license-manager choice wizard when no license
	/// is active.
	/// </summary>
	protected override bool ChooseLicenseOnNoLicense => true;

	public ShareLicenseUnavailableMessage(IHybridActivationShareLicenseUnavailableHandler handler, IWizardViewModel wizardViewModel, IActiveLicenseStateProvider activeLicenseStateProvider, ViewNavigator viewNavigator, UcpService ucpService)
		: base(handler, wizardViewModel, activeLicenseStateProvider, viewNavigator)
	{
		_ucpService = Guard.EnsureArgumentIsNotNull(ucpService);
		_viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
		_activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);
		// Evaluated once, so a later change in sharing availability does not update Error.
		Error = ConvertSharingAvailabilityToError(handler.GetLicenseSharingAvailability());
	}

	private ActivationError ConvertSharingAvailabilityToError(FamilyLicenseSharingAvailability availability)
	{
		// Several availability values share an error. Family and NotRegistered both give
		// LicenseIsMarkedAsFamily. NotSharingCode and AlreadyShared both give
		// LicenseAlreadySharedToMe. Any value not listed gives Unknown.
		return availability switch
		{
			FamilyLicenseSharingAvailability.Family => ActivationError.SharingApi_LicenseIsMarkedAsFamily, 
			FamilyLicenseSharingAvailability.NotSharingCode => ActivationError.SharingApi_LicenseAlreadySharedToMe, 
			FamilyLicenseSharingAvailability.AlreadyShared => ActivationError.SharingApi_LicenseAlreadySharedToMe, 
			FamilyLicenseSharingAvailability.NotRegistered => ActivationError.SharingApi_LicenseIsMarkedAsFamily, 
			FamilyLicenseSharingAvailability.NotMyLicense => ActivationError.SharingApi_LicenseNotBelongsToMe, 
			_ => ActivationError.Unknown, 
		};
	}
}
