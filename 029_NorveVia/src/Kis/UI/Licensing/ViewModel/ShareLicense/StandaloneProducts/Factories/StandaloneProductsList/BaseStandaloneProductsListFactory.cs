/*
 * Shared base for the products list factories. It holds one concrete product factory and a
 * delegate that builds a StandaloneProductsListViewModel from it. Subclasses only choose the
 * product factory type, and Create passes that stored instance to the delegate.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProduct;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProductsList
{
    public abstract class BaseStandaloneProductsListFactory<TStandaloneProductFactory> : IStandaloneProductsListFactory
        where TStandaloneProductFactory : class, IStandaloneProductFactory
    {
        private readonly TStandaloneProductFactory _standaloneProductFactory;
        private readonly System.Func<IStandaloneProductFactory, StandaloneProductsListViewModel> _standaloneProductsListViewModel;

        protected BaseStandaloneProductsListFactory(
            [NotNull] TStandaloneProductFactory standaloneProductFactory,
            [NotNull] System.Func<IStandaloneProductFactory, StandaloneProductsListViewModel> standaloneProductsListViewModel)
        {
            _standaloneProductFactory = Guard.EnsureArgumentIsNotNull(standaloneProductFactory, nameof(standaloneProductFactory));
            _standaloneProductsListViewModel = Guard.EnsureArgumentIsNotNull(standaloneProductsListViewModel, nameof(standaloneProductsListViewModel));
        }

        /// <summary>
        /// Each call invokes the delegate again, so a new list view model is built on every call,
        /// while all of them share the same product factory instance.
        /// </summary>
        public StandaloneProductsListViewModel Create()
        {
            return _standaloneProductsListViewModel(_standaloneProductFactory);
        }
    }
}
