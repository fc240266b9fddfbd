/*
 * Kind of item a browsed path points to, including the ThisPc, Libraries and Network shell
 * locations.
 */
namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
  public enum FileSystemPathObjectType
  {
    Unknown,
    File,
    Folder,
    ThisPc,
    Libraries,
    Network,
    Masked
  }
}
