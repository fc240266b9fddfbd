/*
 * Provides this product's other-features launcher, adding nothing to the base class and passing
 * the container straight through.
 */
using NorveVia.UI.Framework.IoC;
using NorveVia.Platform.UI.Services.ViewNavigation;

namespace NorveVia.Kes.UI.Services.ViewNavigation
{
    public class KesOtherFeaturesViewLauncher : OtherFeaturesViewLauncherBase
    {
        public KesOtherFeaturesViewLauncher(IUnityContainer container)
            : base(container)
        {
        }
    }
}
