/*
 * Binds the generic products list factory to DashboardStandaloneProductFactory, so lists created
 * by it build their products through that factory.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProduct;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProductsList
{
    public sealed class DashboardStandaloneProductsListFactory : BaseStandaloneProductsListFactory<DashboardStandaloneProductFactory>
    {
        public DashboardStandaloneProductsListFactory([NotNull] DashboardStandaloneProductFactory standaloneProductFactory, System.Func<IStandaloneProductFactory, StandaloneProductsListViewModel> standaloneProductsListViewModel)
            : base(standaloneProductFactory, standaloneProductsListViewModel)
        {
        }
    }
}
