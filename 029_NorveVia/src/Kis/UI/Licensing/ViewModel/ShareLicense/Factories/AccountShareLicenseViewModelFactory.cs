/*
 * A share-license view model factory for the account context. It binds the account extended-offer
 * view model and the account standalone products list factory to the creation logic in the base
 * class.
 */
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProductsList;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using System;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.Factories
{
	public sealed class AccountShareLicenseViewModelFactory : BaseShareLicenseViewModelFactory<AccountStandaloneProductsListFactory>
	{
		/// <summary>
		/// The account extended-offer view model fills the base's promotable action slot, and the
		/// base hands it to the creation delegate.
		/// </summary>
		public AccountShareLicenseViewModelFactory(AccountShareLicenseExtendedOfferViewModel accountShareLicenseExtendedOfferViewModel, AccountStandaloneProductsListFactory standaloneProductsListFactory, Func<PromotableActionViewModel<ExtendApplicationButtonSettings>, IStandaloneProductsListFactory, ShareLicenseViewModel> shareLicenseViewModel) : base(accountShareLicenseExtendedOfferViewModel, standaloneProductsListFactory, shareLicenseViewModel)
		{

		}
	}
}
