/*
 * Specializes the shared compromised-accounts state calculator for phone numbers. It passes the
 * phone-number feature id and tile type to the base constructor together with the injected
 * dependencies. The GetItemsFromStorage override then supplies the items from the phone-number
 * storage service.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Tile;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;

namespace NorveVia.Kis.UI.PremiumServices.CompromisedAccounts.Services.StatesCalculator
{
	public sealed class CompromisedPhoneNumbersStateCalculator : CompromisedAccountsStateCalculator
	{
		private readonly ICompromisedPhoneNumberStorageService _phoneNumbersStorageService;

		public CompromisedPhoneNumbersStateCalculator(Lazy<MonitoringTaskSettingsBase<NorveVia.Platform.NativeInterop.Eka.Bl.AiTaskBase.TaskSettings>> settingsProvider,
			IProductFeaturesProvider productFeaturesProvider,
			ITileVisibilityProviderFactory tileVisibilityProviderFactory,
			AccountOverviewFactory accountOverviewFactory,
			ICompromisedPhoneNumberStorageService phoneNumbersStorageService)
			: base(FeatureId.CompromisedPhoneNumber, FeatureCardTileType.CompromisedPhoneNumber, settingsProvider, productFeaturesProvider, tileVisibilityProviderFactory, accountOverviewFactory)
		{
			// The guard checks the storage service here, so a missing dependency is caught when
			// the object is built rather than on the first storage read.
			_phoneNumbersStorageService = Guard.EnsureArgumentIsNotNull(phoneNumbersStorageService, paramName: nameof(phoneNumbersStorageService));
		}

		/// <summary>
		/// Reads GetAvailablePhoneNumbers and returns its list as-is.
		/// </summary>
		protected override List<DetectedCompromisedAccountData> GetItemsFromStorage() =>
			_phoneNumbersStorageService.GetAvailablePhoneNumbers();
	}
}
