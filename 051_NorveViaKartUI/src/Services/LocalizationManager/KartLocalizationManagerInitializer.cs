using System.Collections.Generic;
using NorveVia.UI.Core.Localization.Engine;

namespace NorveVia.Kart.UI.Services.LocalizationManager
{
    /// <summary>
    /// Lists the assemblies searched for Kart's localized strings, in priority order: the product's
    /// own assemblies first, then the shared platform and UI kit ones its views name.
    /// </summary>
    public sealed class KartLocalizationManagerInitializer : CoreLocalizationManagerInitializer
    {
        protected override IList<string> GetAssembliesPriority()
        {
            return
                [
                    "evvivo.kart.ui.shell",
                    "evvivo.kart.ui.visuals",
                    "evvivo.kart.ui.balloons",
                    "evvivo.platform.ui",
                    "evvivo.platform.ui.shell",
                    "evvivo.ui.core.visuals",
                    "evvivo.ui.framework.uikit"
                ];
        }
    }
}
