/*
 * States of an application tree item that line up member for member with
 * ApplicationTreeItemCommandType.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
  public enum ApplicationTreeItemState
  {
    IsAllowed,
    IsBlockedAlways,
    IsBlockedByRules,
  }
}
