/*
 * Works out the compromised-accounts state from three product features, the product type, the
 * settings and the number of stored regular visible emails. The constructor keeps the settings
 * only when the core feature is available, promo mode is not hidden and manual-check mode is off;
 * otherwise it keeps None. That choice is fixed at construction, while the feature flags and the
 * email count are read again on each CalculateState call. CalculateState tests in priority order:
 * unavailable, manual check, blocked (with its sub-reasons), disabled, and finally the email
 * count.
 */
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Core.Extensions;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.Services;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Kis.UI.Services;

namespace NorveVia.Kis.UI.Services.CompromisedAccounts.StatesCalculator;

public sealed class CompromisedAccountsStatesCalculator
{
	private readonly ProductType _productType;

	/// <summary>
	/// Holds None whenever the constructor's condition failed, and
	/// IsCompromisedAccountsSettingsEnabled then reports false.
	/// </summary>
	private readonly Option<CompromisedAccountsSettings> _compromisedAccountsSettings;

	private readonly IProductFeature _compromisedAccountsCoreFeature;

	private readonly IProductFeature _compromisedAccountsFullFeature;

	private readonly IProductFeature _compromisedAccountsManualCheckFeature;

	private readonly ICompromisedEmailStorageService _compromisedEmailStorageService;

	private readonly ComponentTracer _tracer = ComponentTracer.Get("CompromisedAccounts");

	public CompromisedAccountsStatesCalculator(ProductType productType, ISettingsManager settingsManager,
		IProductFeaturesProvider productFeaturesProvider, ICompromisedEmailStorageService compromisedEmailStorageService)
	{
		Guard.ArgumentIsNotNull(productFeaturesProvider, null, "productFeaturesProvider");
		Guard.ArgumentIsNotNull(settingsManager, null, "settingsManager");
		_compromisedEmailStorageService =
			Guard.EnsureArgumentIsNotNull(compromisedEmailStorageService, null, "compromisedEmailStorageService");
		_productType = productType;
		_compromisedAccountsFullFeature = productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccountsFull);
		_compromisedAccountsManualCheckFeature = productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccountsManualCheck);
		_compromisedAccountsCoreFeature = productFeaturesProvider.GetFeatureById(FeatureId.CompromisedAccounts);
		// The condition is evaluated once. If the features change later, the settings stay as they
		// were chosen here.
		_compromisedAccountsSettings = ((_compromisedAccountsCoreFeature.IsAvailable && !IsPromoModeHidden()) && !IsManualCheck()) ? Option.Some(settingsManager.CompromisedAccountsSettings) : Option<CompromisedAccountsSettings>.None;
	}

	public CompromisedAccountsState CalculateState()
	{
		_tracer.TraceInformation("Calculating compromised accounts states");
		if (!_compromisedAccountsCoreFeature.IsAvailable)
		{
			_tracer.TraceInformation("Compromised accounts core feature is not available");
			return CompromisedAccountsState.NotAvailable;
		}
		if (IsManualCheck())
		{
			_tracer.TraceInformation("Compromised accounts feature is in manual check mode");
			return CompromisedAccountsState.ManualCheckMode;
		}
		if (_compromisedAccountsCoreFeature.IsBlocked)
		{
			_tracer.TraceInformation($"Compromised accounts core feature is blocked: {_compromisedAccountsCoreFeature.Dump(0, -1)}");
			// The block reasons are checked in this order and the first true one wins. Plain
			// Blocked is returned when none of them applies.
			if (_compromisedAccountsCoreFeature.IsBlockedByUnacceptedBrinenoFeaturesAgreement)
			{
				return CompromisedAccountsState.NotAcceptedBrinenoAgreement;
			}
			if (_compromisedAccountsCoreFeature.IsBlockedByMissingBrinenoAccount)
			{
				return CompromisedAccountsState.Unauthorized;
			}
			if (_compromisedAccountsCoreFeature.IsBlockedByRegisteringBrinenoAccount)
			{
				return CompromisedAccountsState.RegisteringBrineno;
			}
			return CompromisedAccountsState.Blocked;
		}
		// In hidden-promo mode the settings are None, so they count as off, but the promo test
		// skips Disabled and the state comes from the email count. For example, if the product
		// hides promo functionality and the full feature is unavailable, the result with two
		// stored emails is EnabledMany.
		if (!IsCompromisedAccountsSettingsEnabled() && !IsPromoModeHidden())
		{
			_tracer.TraceInformation("Compromised accounts state: disabled");
			return CompromisedAccountsState.Disabled;
		}
		if (IsPromoModeHidden())
		{
			_tracer.TraceInformation("Compromised accounts: promo mode hidden");
		}
		int count = _compromisedEmailStorageService.GetRegularVisibleEmails().Count;
		_tracer.TraceInformation($"Compromissed accounts feature available. Regular emails check count is: {count}");
		// The count maps as follows: 0 or less gives EnabledNone, 1 gives EnabledSingle, and 2 or
		// more gives EnabledMany, so 3 gives EnabledMany.
		return count switch
		{
			<= 1 => count switch
			{
				1 => CompromisedAccountsState.EnabledSingle,
				_ => CompromisedAccountsState.EnabledNone,
			},
			_ => CompromisedAccountsState.EnabledMany,
		};
	}

	private bool IsManualCheck()
	{
		return _compromisedAccountsManualCheckFeature.IsAvailableAndNotBlocked();
	}

	private bool IsPromoModeHidden()
	{
		// Promo mode is hidden only when the product type hides promo functionality and the full
		// feature is unavailable; having the full feature turns it off.
		return _productType.ShouldHidePromoFunctionality() && !_compromisedAccountsFullFeature.IsAvailable;
	}

	private bool IsCompromisedAccountsSettingsEnabled()
	{
		// LiftToNullable yields null for None, and comparing with true turns that null into false.
		return _compromisedAccountsSettings.LiftToNullable((CompromisedAccountsSettings s) => ((TaskManagerSettingsBase<TaskSettings>)s).Enabled) == true;
	}
}
