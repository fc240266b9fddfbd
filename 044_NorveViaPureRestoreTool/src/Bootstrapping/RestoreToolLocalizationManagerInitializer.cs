/*
 * Supplies the ordered list of assemblies the core localization initializer uses for priority.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Localization.Engine;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
    public sealed class RestoreToolLocalizationManagerInitializer : CoreLocalizationManagerInitializer
    {
        protected override IList<string> GetAssembliesPriority()
        {
            // Order matters: the tool's own assemblies come first and the general UI kit
            // assemblies last; a new list is built on each call.
            return
                [
                    "EVVIVO.Pure.RestoreTool",
                    "EVVIVO.Pure.RestoreTool.Visuals",
                    "EVVIVO.Pure.RestoreTool.InteropLayer",
                    "EVVIVO.Kis.UI.Backup",
                    "EVVIVO.Kis.UI.Visuals",
                    "EVVIVO.Kis.UI.Shell",
                    "EVVIVO.Platform.UI",
                    "EVVIVO.Platform.UI.Shell",
                    "EVVIVO.UI.Core.Visuals",
                    "EVVIVO.UI.Framework.UiKit.B2C",
                    "EVVIVO.UI.Framework.UiKit"
                ];
        }
    }
}
