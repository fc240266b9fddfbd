/*
 * Starts the webcam, microphone and combined usage services once the webcam control feature is
 * available and not blocked. Run creates a single process-wide instance. If the feature is not
 * ready at that time, the instance waits on feature state changes and retries, unsubscribing after
 * the first success. The resolved services are not stored here.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.Webcam.UsageNotification.Service
{
    using System;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.IoC.Overrides;
    using NorveVia.UI.Framework.Log;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

    public class WebcamServicesResolver
    {
        private static readonly object _locker = new object();

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");

        private readonly IUnityContainer _container;

        private readonly IProductFeature _webCamControlFeature;

        private readonly IProductFeaturesProvider _featuresProvider;

        private static WebcamServicesResolver _instance;

        private WebcamServicesResolver(IUnityContainer container)
        {
            _container = container;

            _featuresProvider = _container.Resolve<IProductFeaturesProvider>();
            _webCamControlFeature = _featuresProvider.GetFeatureById(FeatureId.WebCamControl);

            if (!TryResolveServices())
            {
                _featuresProvider.AnyFeatureStateChanged += OnFeatureStateChanged;
            }
        }

        public static void Run(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);

            // Double-checked creation: only the first call's container is used, and later calls do
            // nothing.
            if (_instance == null)
            {
                lock (_locker)
                {
                    _instance ??= new WebcamServicesResolver(container);
                }
            }
        }

        private void OnFeatureStateChanged(object sender, EventArgs e)
        {
            Tracer.TraceInformation("WebcamServicesResolver.OnFeatureStateChanged");
            if (TryResolveServices())
            {
                _featuresProvider.AnyFeatureStateChanged -= OnFeatureStateChanged;
            }
        }

        private bool TryResolveServices()
        {
            // Both conditions are required, so an available but blocked feature keeps the resolver
            // waiting.
            if (_webCamControlFeature.IsAvailable && !_webCamControlFeature.IsBlocked)
            {
                ResolveServices();
                return true;
            }

            return false;
        }

        private void ResolveServices()
        {
            // All three services receive the same AudioVideoDeviceControlSettings from the
            // settings manager through one DependencyOverride, so they read the same device modes.
            var audioVideoDeviceControlSettings = new DependencyOverride<AudioVideoDeviceControlSettings>(_container.Resolve<ISettingsManager>().AudioVideoDeviceControlSettings);
            _container.Resolve<MicrophoneUsageService>(audioVideoDeviceControlSettings);
            _container.Resolve<WebcamAndMicrophoneUsageService>(audioVideoDeviceControlSettings);
            _container.Resolve<WebcamUsageService>(audioVideoDeviceControlSettings);
        }
    }
}
