/*
 * Status of a custom skin selection: Loading, Success or Failure.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Interface;

public enum CustomProductSkinSelectionStatus
{
    Loading,
    Success,
    Failure
}
