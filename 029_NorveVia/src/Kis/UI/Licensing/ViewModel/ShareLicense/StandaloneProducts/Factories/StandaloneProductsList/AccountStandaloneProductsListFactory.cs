/*
 * Binds the generic products list factory to AccountStandaloneProductFactory, so every list it
 * creates builds its products with AccountPage as their parent view type.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProduct;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProductsList
{
    public sealed class AccountStandaloneProductsListFactory : BaseStandaloneProductsListFactory<AccountStandaloneProductFactory>
    {
        public AccountStandaloneProductsListFactory([NotNull] AccountStandaloneProductFactory standaloneProductFactory, System.Func<IStandaloneProductFactory, StandaloneProductsListViewModel> standaloneProductsListViewModel)
            : base(standaloneProductFactory, standaloneProductsListViewModel)
        {
        }
    }
}
