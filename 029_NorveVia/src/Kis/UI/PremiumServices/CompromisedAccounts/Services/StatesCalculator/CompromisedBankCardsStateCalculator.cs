/*
 * Specializes the shared compromised-accounts state calculator for bank cards. The constructor
 * hands the base class the bank-card feature id and tile type, along with the injected settings,
 * product-feature, tile-visibility and account-overview dependencies. The only behaviour this
 * class adds is where the items come from: the GetItemsFromStorage override reads them from the
 * bank-card storage service.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;

namespace NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator
{
	public sealed class CompromisedBankCardsStateCalculator : CompromisedAccountsStateCalculator
	{
		private readonly ICompromisedBankCardStorageService _compromisedBankCardStorageService;

		public CompromisedBankCardsStateCalculator(Lazy<MonitoringTaskSettingsBase<NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase.TaskSettings>> settingsProvider,
			IProductFeaturesProvider productFeaturesProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory,
			AccountOverviewFactory accountOverviewFactory,
			ICompromisedBankCardStorageService compromisedBankCardStorageService)
			: base(FeatureId.CompromisedAccountsBankCard, FeatureCardTileType.CompromisedBankCard, settingsProvider, productFeaturesProvider, tileVisibilityProviderFactory, accountOverviewFactory)
		{
			// The guard runs before the service is kept because GetItemsFromStorage dereferences
			// this field with no null check of its own.
			_compromisedBankCardStorageService = Guard.EnsureArgumentIsNotNull(compromisedBankCardStorageService, paramName: nameof(compromisedBankCardStorageService));
		}

		/// <summary>
		/// Returns the list exactly as the storage service gives it, with no filtering or copying
		/// here.
		/// </summary>
		protected override List<DetectedCompromisedAccountData> GetItemsFromStorage() =>
			_compromisedBankCardStorageService.GetBankCards();
	}
}
