/*
 * Default backup folder name; as a const, it is compiled into its callers.
 */
namespace NorveVia.Pure.RestoreTool.Services
{
  public static class BackupFolderNames
  {
    public const string Default = "Backup";
  }
}
