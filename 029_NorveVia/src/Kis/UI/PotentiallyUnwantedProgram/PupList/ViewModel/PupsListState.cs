/*
 * Three list states: still loading, no unwanted product found, or some found.
 */
namespace NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel
{
    public enum PupsListState
    {
        Loading,
        NoUnwantedProduct,
        HasUnwantedProduct
    }
}
