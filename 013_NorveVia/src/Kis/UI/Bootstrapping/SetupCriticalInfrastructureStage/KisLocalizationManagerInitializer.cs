/*
 * Supplies the base localization initializer with an ordered list of assembly names. The order
 * runs from the product's own UI assemblies to the shared framework ones, and each call returns a
 * new array.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Localization.Engine;

namespace NorveVia.Kis.UI.Bootstrapping.SetupCriticalInfrastructureStage
{
    public class KisLocalizationManagerInitializer : CoreLocalizationManagerInitializer
    {
        protected override IList<string> GetAssembliesPriority()
        {
            return new[]
            {
                "KL.Kis.UI",
                "KL.Kis.UI.Visuals",
                "KL.Kis.UI.Shell",
                "KL.Platform.UI",
                "KL.Platform.UI.Shell",
                "KL.UI.Core.Visuals",
                "KL.UI.Framework.UiKit.B2C",
                "KL.UI.Framework.UiKit"
            };
        }
    }
}
