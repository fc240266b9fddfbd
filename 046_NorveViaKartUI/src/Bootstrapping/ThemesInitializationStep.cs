/*
 * Supplies the Kart generic theme dictionary as the single pack URI that this resource
 * initialization step loads into the application.
 */
using System.Collections.Generic;

using NorveVia.Platform.UI.Shell.Bootstrapping;

namespace NorveVia.Kart.UI.Bootstrapping;

public sealed class ThemesInitializationStep : ResourceInitializationStep
{
    protected override IEnumerable<string> GetResourcesUri() =>
        ["pack://application:,,,/KL.Kart.UI;component/Themes/KartGeneric.xaml"];
}
