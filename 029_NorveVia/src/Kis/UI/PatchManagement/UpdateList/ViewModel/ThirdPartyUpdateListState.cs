/*
 * Third-party update list states: loading, no updates, or has updates.
 */
namespace NorveVia.Kis.UI.PatchManagement.UpdateList.ViewModel
{
  public enum ThirdPartyUpdateListState
  {
    Loading,
    NoUpdates,
    HasUpdates
  }
}
