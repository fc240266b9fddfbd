/*
 * Stores a promotable action view model, a standalone products list factory and a creation
 * delegate, and builds share-license view models by passing the first two to the delegate. Derived
 * classes only choose which offer view model and list factory are supplied. The generic constraint
 * requires the list factory to be a reference type that implements IStandaloneProductsListFactory.
 */
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProductsList;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.Factories
{
	public abstract class BaseShareLicenseViewModelFactory<TStandaloneProductsListFactory> : IShareLicenseViewModelFactory where TStandaloneProductsListFactory : class, IStandaloneProductsListFactory
	{
		private readonly PromotableActionViewModel<ExtendApplicationButtonSettings> _promotableActionViewModel;

		private readonly TStandaloneProductsListFactory _standaloneProductsListFactory;

		/// <summary>
		/// The delegate receives the list factory typed only as the interface, so the concrete type
		/// matters only for dependency wiring.
		/// </summary>
		private readonly Func<PromotableActionViewModel<ExtendApplicationButtonSettings>, IStandaloneProductsListFactory, ShareLicenseViewModel> _shareLicenseViewModel;

		protected BaseShareLicenseViewModelFactory(PromotableActionViewModel<ExtendApplicationButtonSettings> promotableActionViewModel, TStandaloneProductsListFactory standaloneProductsListFactory, Func<PromotableActionViewModel<ExtendApplicationButtonSettings>, IStandaloneProductsListFactory, ShareLicenseViewModel> shareLicenseViewModel)
		{
			// Each dependency goes through the null guard at construction, and its return value is
			// the one stored.
			_promotableActionViewModel = Guard.EnsureArgumentIsNotNull(promotableActionViewModel);
			_standaloneProductsListFactory = Guard.EnsureArgumentIsNotNull(standaloneProductsListFactory);
			_shareLicenseViewModel = Guard.EnsureArgumentIsNotNull(shareLicenseViewModel);
		}

		public ShareLicenseViewModel Create()
		{
			// Every call invokes the delegate again with the same two stored instances. Whether a
			// new view model comes back each time depends on the delegate.
			return _shareLicenseViewModel(_promotableActionViewModel, _standaloneProductsListFactory);
		}
	}
}
