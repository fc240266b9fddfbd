/*
 * Commands for an application tree item: allow, always block, or block by rules.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
  public enum ApplicationTreeItemCommandType
  {
    Allow,
    BlockAlways,
    BlockByRules,
  }
}
