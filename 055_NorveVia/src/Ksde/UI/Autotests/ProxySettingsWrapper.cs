/*
 * Reads and toggles the UseProxy flag of the settings stored under the bl.ProxySettingsProvider
 * service through the service manager. Each get fetches the settings again, and each set reads the
 * current settings, changes only UseProxy and writes the whole struct back, so the other fields
 * keep their stored values.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Ksde.UI.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

#pragma warning disable 108, 1591
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantUsingDirective
// ReSharper disable PossibleMistakenCallToGetType.2
namespace NorveVia.Ksde.UI.Autotests
{
    public sealed class ProxySettingsWrapper
    {
        public ProxySettingsWrapper(IServiceManager serviceManager)
        {
            Guard.ArgumentIsNotNull(serviceManager, nameof(serviceManager));
            _serviceManager = serviceManager;
        }

        public bool UseProxy
        {
            get
            {
                var useProxy = GetSettingsFromServiceManager().UseProxy;
                _tracer.TraceInformation($"Getter of {nameof(ProxySettingsWrapper)}.{nameof(UseProxy)} returns {useProxy}");
                return useProxy;
            }
            set
            {
                var settings = GetSettingsFromServiceManager();
                _tracer.TraceInformation($"Setter of {nameof(ProxySettingsWrapper)}.{nameof(UseProxy)} sets {value}");
                settings.UseProxy = value;
                SetSettingsToServiceManager(settings);
            }
        }

        private ProxySettings GetSettingsFromServiceManager()
        {
            _tracer.TraceInformation($"Get settings {typeof(ProxySettings).FullName}");

            EkaStruct settings;
            // Any exception from the fetch is swallowed and replaced by default ProxySettings. The
            // getter then reports the default flag, and a setter writes the defaults plus the new
            // flag.
            try
            {
                settings = _serviceManager.GetServiceSettings(ServiceName);
            }
            catch
            {
                // Use fallback here to see UI behavior like in real product
                settings = new ProxySettings();
            }

            // Throws InvalidCastException if the service returns a struct of another type.
            return (ProxySettings)settings;
        }

        private void SetSettingsToServiceManager(ProxySettings settings)
        {
            var result = _serviceManager.SetServiceSettings(ServiceName, settings);
            // A failed write is only logged as a warning; the setter neither throws nor reports
            // the failure to its caller.
            if (result == ResultCode.sOk)
            {
                _tracer.TraceInformation($"Settings {typeof(ProxySettings).FullName} were set successfully");
            }
            else
            {
                _tracer.TraceWarning($"Failed to set settings {typeof(ProxySettings).FullName}: {result}");
            }
        }

        private readonly ComponentTracer _tracer = ComponentTracer.Get(TraceComponents.Settings);

        private readonly IServiceManager _serviceManager;

        /// <summary>
        /// Name under which the service manager stores these settings, used for both reads and
        /// writes.
        /// </summary>
        private const string ServiceName = "bl.ProxySettingsProvider";
    }
}
#pragma warning restore 108, 1591
