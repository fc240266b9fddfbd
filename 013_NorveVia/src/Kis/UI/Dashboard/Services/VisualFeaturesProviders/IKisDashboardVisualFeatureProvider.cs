/*
 * Reports whether one dashboard visual feature should be visible.
 */
namespace NorveVia.Kis.UI.Dashboard.Services.VisualFeaturesProviders;

public interface IKisDashboardVisualFeatureProvider
{
  bool IsVisible { get; }
}
