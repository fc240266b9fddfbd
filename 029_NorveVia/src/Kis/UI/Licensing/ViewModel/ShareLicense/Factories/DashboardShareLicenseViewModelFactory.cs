/*
 * A share-license view model factory for the dashboard context. It binds the dashboard
 * extended-offer view model and the dashboard standalone products list factory to the creation
 * logic in the base class.
 */
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProductsList;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using System;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.Factories
{
	public sealed class DashboardShareLicenseViewModelFactory : BaseShareLicenseViewModelFactory<DashboardStandaloneProductsListFactory>
	{
		/// <summary>
		/// The dashboard extended-offer view model fills the base's promotable action slot, and the
		/// base passes it to the creation delegate.
		/// </summary>
		public DashboardShareLicenseViewModelFactory(DashboardShareLicenseExtendedOfferViewModel dashboardShareLicenseExtendedOfferViewModel, DashboardStandaloneProductsListFactory standaloneProductsListFactory, Func<PromotableActionViewModel<ExtendApplicationButtonSettings>, IStandaloneProductsListFactory, ShareLicenseViewModel> shareLicenseViewModel) : base(dashboardShareLicenseExtendedOfferViewModel, standaloneProductsListFactory, shareLicenseViewModel)
		{
		}
	}
}
