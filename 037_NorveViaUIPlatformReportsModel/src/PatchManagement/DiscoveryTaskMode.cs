/*
 * Discovery task modes: Manual is 0 and so the default, and Auto is 1.
 */
namespace NorveVia.UI.Platform.Reports.Model.PatchManagement
{
  public enum DiscoveryTaskMode
  {
    Manual,
    Auto,
  }
}
