/*
 * Visibility rule for a supported feature that is shown unconditionally.
 */
namespace NorveVia.Kis.UI.Dashboard.Services.VisualFeaturesProviders
{
    public sealed class DefaultKisDashboardVisualFeatureProvider : IKisDashboardVisualFeatureProvider
    {
        public bool IsVisible => true;
    }
}
