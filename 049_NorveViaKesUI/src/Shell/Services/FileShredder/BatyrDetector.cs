// ReSharper disable IdentifierTypo

using System;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Shell.Services.FileShredder;

/// <summary>
/// Supplies the plugin folder and the file shredder module name, and reports whether the current
/// custom culture tail carries the xBatyr tag.
/// </summary>
internal sealed class BatyrDetector
{
    public const string BatyrTag = "xBatyr";
    private const string FileShredderModuleName = "fileshredder.dll";
    private readonly IPluginFolderHolder _pluginFolderHolder;

    public BatyrDetector(IPluginFolderHolder pluginFolderHolder)
    {
        Guard.ArgumentIsNotNull(pluginFolderHolder, nameof(pluginFolderHolder));
        _pluginFolderHolder = pluginFolderHolder;
    }

    public bool TryGetExternalModule(out string absoluteFolder, out string fileShredderModuleName)
    {
        absoluteFolder = _pluginFolderHolder.PluginFolder;
        fileShredderModuleName = FileShredderModuleName;
        // Both out values are set even when this returns false. The match ignores case, so a tail
        // of XBATYR also returns true.
        return LocalizationPropertiesManager.CustomCultureTail.Equals(BatyrTag, StringComparison.OrdinalIgnoreCase);
    }
}
