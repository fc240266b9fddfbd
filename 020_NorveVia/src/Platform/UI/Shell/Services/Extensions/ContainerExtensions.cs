/*
 * Adds a container registration helper for optional native services whose availability depends on
 * product features.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using System.Linq;

namespace NorveVia.Platform.UI.Shell.Services.Extensions
{
    public static class ContainerExtensions
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Core);

        /// <summary>
        /// Registers TService as optional, with an availability check built from the listed feature
        /// ids. The check resolves IProductFeaturesProvider from the same container each time it
        /// runs, not at registration.
        /// </summary>
        public static void RegisterEkaFeatureService<TService>(this IUnityContainer container, params FeatureId[] installedWithFeatures)
        where TService : class, IUnknownInterface
        {
            container.RegisterEkaOptionalService<TService>( () =>
                                                {
                                                    var productFeaturesProvider = container.Resolve<IProductFeaturesProvider>();
                                                    // Each id is looked up and kept only if its feature
                                                    // is available. For example, ids A and B with only B
                                                    // available yield true and log B.
                                                    var availableFeatures = installedWithFeatures.Select(productFeaturesProvider.GetFeatureById)
                                                                                                    .Where(f => f.IsAvailable)
                                                                                                    .ToList();

                                                    if (availableFeatures.Any())
                                                    {
                                                        Trace.TraceInformation($"Service {typeof(TService)} is available, because following features are available: {string.Join(", ", availableFeatures)}");
                                                        return true;
                                                    }

                                                    // Also reached when no ids were passed, so a
                                                    // registration with an empty list always reports the
                                                    // service as unavailable.
                                                    Trace.TraceInformation($"Service {typeof(TService)} is not available, because following features are not available: {string.Join(", ", installedWithFeatures)}");
                                                    return false;
                                                });
        }
    }
}
