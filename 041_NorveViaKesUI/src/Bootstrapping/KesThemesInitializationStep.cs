/*
 * Theme initialization step that supplies a single resource dictionary URI, the generic theme XAML
 * in the UI assembly, for loading.
 */
using System.Collections.Generic;
using NorveVia.Platform.UI.Shell.Bootstrapping;

namespace NorveVia.Kes.UI.Bootstrapping
{
    public sealed class KesThemesInitializationStep : ResourceInitializationStep
    {
        #region Overrides of ResourceInitializationStep

        protected override IEnumerable<string> GetResourcesUri()
        {
            yield return "pack://application:,,,/KL.Kes.UI;component/Themes/KesGeneric.xaml";
        }

        #endregion
    }
}
