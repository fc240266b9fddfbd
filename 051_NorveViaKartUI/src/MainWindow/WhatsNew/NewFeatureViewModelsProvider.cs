/*
 * Builds NewFeatureViewModel instances through the Unity container: Create hands the feature to a
 * builder that is tied to the container and returns the built view model.
 */
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kart.UI.MainWindow.WhatsNew;

public sealed class NewFeatureViewModelsProvider
{
    /// <summary>
    /// One builder is created per provider and reused by every Create call.
    /// </summary>
    public NewFeatureViewModelsProvider(IUnityContainer container) { _featuresViewModelBuilder = new(container); }

    public NewFeatureViewModel Create(WhatsNewFeatures feature) {
        // With(feature) passes the feature to the builder before Build resolves
        // NewFeatureViewModel from the container.
        return _featuresViewModelBuilder
            .With(feature)
            .Build<NewFeatureViewModel>();
    }

    private sealed class NewFeatureViewModelBuilder(IUnityContainer container)
        : DependencyOverridesBuilder<NewFeatureViewModel>(container);

    private readonly NewFeatureViewModelBuilder _featuresViewModelBuilder;
}
