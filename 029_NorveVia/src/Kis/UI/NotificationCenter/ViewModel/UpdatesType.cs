/*
 * Which updates to cover: plain updates only, security fixes only, or both.
 */
namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
  public enum UpdatesType
  {
    OnlyUpdates,
    OnlySecurityFixes,
    Both
  }
}
