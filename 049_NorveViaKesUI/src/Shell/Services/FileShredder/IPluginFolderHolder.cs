/*
 * Read-only contract that hands consumers a plugin folder path string.
 */
namespace NorveVia.Kes.UI.Shell.Services.FileShredder
{
    public interface IPluginFolderHolder
    {
        string PluginFolder { get; }
    }
}
