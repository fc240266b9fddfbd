using System;
using System.Linq;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core
{
    /// <summary>
    /// Allows to create service, that is controlled by set of <see cref="IProductFeature"/>.
    /// </summary>
    /// <typeparam name="TService">Service type.</typeparam>
    public sealed class FeatureControlledService<TService>
        where TService : class
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Core);
        
        private readonly Lazy<TService> _service;
        private readonly IProductFeature[] _features;

        /// <summary>
        /// Initializes a new instance of <see cref="FeatureControlledService{TService}"/> class.
        /// </summary>
        /// <param name="createInstance">Service creation function.</param>
        /// <param name="featuresProvider">Kernel features provider.</param>
        /// <param name="featureIds">Set of effected feature identifiers.</param>
        public FeatureControlledService(
            Func<TService> createInstance,
            IProductFeaturesProvider featuresProvider,
            params FeatureId[] featureIds)
        {
            // At least one feature id is required; with none, the service could never be
            // available.
            Guard.ArgumentIsNotNull(createInstance, nameof(createInstance));
            Guard.ArgumentIsNotNull(featuresProvider, nameof(featuresProvider));
            Guard.ArgumentCollectionIsNotNullOrEmpty(featureIds, nameof(featureIds));

            // The instance is created at most once, on first use, and is cached even if features
            // later become unavailable.
            _service = new Lazy<TService>(createInstance);
            _features = featureIds.Select(featuresProvider.GetFeatureById).ToArray();
        }

        /// <summary>
        /// Gets a value indicating whether the service is available, that is when any of the features is available.
        /// </summary>
        public bool IsAvailable
        {
            // Checked again on every access and never cached, so feature availability changes take
            // effect at once; every call also writes a trace line.
            get
            {
                var availableInFeatures = _features
                    .Where(f => f.IsAvailable)
                    .Select(f => f.Id)
                    .ToArray();

                if (availableInFeatures.Any())
                {
                    Trace.TraceInformation($"Service {typeof(TService)} is available, because following features are available: {string.Join(", ", availableInFeatures)}");
                    return true;
                }

                Trace.TraceInformation($"Service {typeof(TService)} is not available, because following features are not available: {string.Join(", ", _features.Select(f => f.Id))}");

                return false;
            }
        }

        /// <summary>
        /// Determines whether any feature meets the condition.
        /// </summary>
        /// <param name="condition">The condition to check.</param>
        /// <returns>Is there any meets the condition.</returns>
        public bool IsMeetCondition(Func<IProductFeature, bool> condition)
        {
            return _features.Any(condition);
        }

        /// <summary>
        /// Gets service instance.
        /// </summary>
        /// <exception cref="NotSupportedException">Is thrown when service creation is not possible due features availability.</exception>
        public TService ServiceInstance
        {
            get
            {
                // Checks availability only before returning the instance; once created, the same
                // instance is returned whenever the features are available.
                if (!IsAvailable)
                {
                    throw new NotSupportedException($"Can't create service {typeof(TService)} due features availability");
                }

                return _service.Value;
            }
        }

        /// <summary>
        /// Returns an option wrapper around the service.
        /// </summary>
        /// <returns>An option wrapper.</returns>
        public Option<TService> ToOption()
        {
            return ToOption<TService>();
        }

        /// <summary>
        /// Returns an option wrapper around the service.
        /// </summary>
        /// <typeparam name="T">Class type in which the service will be returned as.</typeparam>
        /// <returns>An option wrapper.</returns>
        public Option<T> ToOption<T>()
            where T : class
        {
            // Returns None when not available; when available, it also returns None if the service
            // cannot be cast to T, and creates the service as a side effect.
            return IsAvailable ? Option.FromReference(_service.Value as T) : Option<T>.None;
        }
    }
}
