/*
 * Factory contract whose parameterless Create yields the standalone products list view model.
 */
namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Factories.StandaloneProductsList
{
  public interface IStandaloneProductsListFactory
  {
    StandaloneProductsListViewModel Create();
  }
}
