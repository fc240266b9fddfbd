/*
 * Configures the check-result screen for a manual check. It hands every dependency unchanged to
 * the base result view model and overrides only four hooks: full functionality is fixed on, the
 * footer is hidden, and enabling and disabling the regular check are both refused.
 */
using System;

using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.CompromisedAccounts;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.ManualCheck
{

public sealed class CompromisedAccountsManualCheckResultViewModel : CompromisedAccountsCheckResultViewModel
{
	/// <summary>
	/// Returns true unconditionally rather than deriving the value from the injected product type
	/// or features provider.
	/// </summary>
	public override bool IsFullFunctionality
	{
		get
		{
			return true;
		}
	}
	public override bool ShouldShowFooter
	{
		get
		{
			return false;
		}
	}
	/// <summary>
	/// Adds no state of its own; each argument is forwarded to the base constructor in the same
	/// order.
	/// </summary>
	public CompromisedAccountsManualCheckResultViewModel(IProductFeaturesProvider featuresProvider, ProductUrlProvider productUrlProvider, ISettingsManager settingsManager, ISettingsApplier settingsApplier, CompromisedEmailStorageServiceStub storageService, CompromisedAccountsStatisticsSink statisticsSink, IUserAccountsCompromiseChecker2 checkerService, AccountBreachFactory breachFactory, RegionContextParametersRetriever parameters, ProductType productType, BackNavigationService navigationService, Func<ZalsalioPromoNotificationViewModel> createZalsalioPromoNotification)
		: base(featuresProvider, productUrlProvider, settingsManager, settingsApplier, storageService, statisticsSink, checkerService, breachFactory, parameters, productType, navigationService, createZalsalioPromoNotification)
	{
	}
	/// <summary>
	/// Both regular-check hooks return false, so this screen never permits toggling the regular
	/// check in either direction.
	/// </summary>
	protected override bool CanDisableRegularCheck()
	{
		return false;
	}
	protected override bool CanEnableRegularCheck()
	{
		return false;
	}
}
}
