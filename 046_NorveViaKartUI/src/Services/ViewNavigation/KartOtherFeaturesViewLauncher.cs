/*
 * Sealed launcher for the other features views that forwards the Unity container to its base class
 * and adds nothing else.
 */
using NorveVia.Platform.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kart.UI.Services.ViewNavigation
{
    public sealed class KartOtherFeaturesViewLauncher : OtherFeaturesViewLauncherBase
    {
#pragma warning disable IDE0060 // Remove unused parameter
        public KartOtherFeaturesViewLauncher(IUnityContainer container)
            : base(container)
#pragma warning restore IDE0060 // Remove unused parameter
        {
        }
    }
}
