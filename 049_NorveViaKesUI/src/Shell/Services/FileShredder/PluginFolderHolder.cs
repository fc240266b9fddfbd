/*
 * Builds the plugin folder path once, as RootUri, FullCultureName and plugins joined, so later
 * changes to those values are not picked up.
 */
using System.IO;
using NorveVia.UI.Core.Localization.Engine;

namespace NorveVia.Kes.UI.Shell.Services.FileShredder;

public class PluginFolderHolder : IPluginFolderHolder
{
    public PluginFolderHolder()
    {
        PluginFolder = Path.Combine(LocalizationPropertiesManager.RootUri, LocalizationPropertiesManager.FullCultureName, "plugins");
    }

    public string PluginFolder { get; }
}
