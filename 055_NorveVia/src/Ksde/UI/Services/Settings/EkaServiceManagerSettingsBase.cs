/*
 * Caches one native service's settings struct, read from the service manager by service name, and
 * keeps that cache in step with settings-changed events from the subscription. Apply pushes new
 * settings to the service manager: a success only traces, while a failure re-reads the service's
 * settings and publishes them. Defaults come from the service's default config on first use,
 * through IsDefault or ResetSettingsToDefault. Every cache update raises Changed on the UI thread,
 * asynchronously.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.AppCore.Facade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Ksde.UI.Services.Settings;

public class EkaServiceManagerSettingsBase<TSettings> where TSettings : EkaStruct, new()
{
    private readonly IServiceManager _serviceManager;

    private readonly Lazy<TSettings> _defaultSettings;

    private TSettings _settings;

    private ServiceSettingsEvents _subscription;
    private readonly string _serviceName;

    protected EkaServiceManagerSettingsBase(
        IServiceManager serviceManager,
        IServiceSettingsEventsSubscription serviceSettingsEventsSubscription,
        string serviceName)
    {
        Guard.ArgumentIsNotNull(serviceManager);
        Guard.ArgumentIsNotNull(serviceSettingsEventsSubscription);
        
        _serviceName = serviceName;
        _serviceManager = serviceManager;
        // If the read throws, a freshly constructed TSettings is cached instead.
        _settings = GetSettingsFromServiceManager();
        _defaultSettings = new Lazy<TSettings>(GetDefaultSettingsFromServiceManager);
        SubscribeToEvents(serviceSettingsEventsSubscription);
    }
    
    public event EventHandler Changed = delegate { };

    /// <summary>
    /// The first read of this property fetches the defaults from the service manager through the
    /// lazy value.
    /// </summary>
    public virtual bool IsDefault => _settings.Equals(_defaultSettings.Value);

    public virtual TSettings Settings => _settings;

    /// <summary>
    /// On success, the cached Settings and Changed are left untouched here; they update only when
    /// the subscription reports the change.
    /// </summary>
    public virtual void Apply(TSettings settings)
    {
        var result = _serviceManager.SetServiceSettings(_serviceName, settings);
        if (result != ResultCode.sOk)
        {
            _trace.TraceWarning($"Failed to apply settings {typeof(TSettings).FullName}: {result}");
            // If re-reading fails this stays the cached settings, which are published again.
            EkaStruct serviceSettings = _settings;
            try
            {
                serviceSettings = _serviceManager.GetServiceSettings(_serviceName);
            }
            catch
            {
                _trace.TraceError($"Failed to get service settings for {_serviceName}");
            }
            
            // Replaces the cache with the settings found and raises Changed, even though nothing
            // was applied.
            OnSettingsChanged((TSettings)serviceSettings);
            return;
        }

        _trace.TraceInformation($"Apply settings {typeof(TSettings).FullName}");
    }

    public void ResetSettingsToDefault()
    {
        Apply(_defaultSettings.Value);
    }

    private void OnSettingsChanged(TSettings settings)
    {
        _trace.TraceInformation($"On settings changed {typeof(TSettings).FullName}");
        _settings = settings;

        // The cache is written on the calling thread, but Changed is queued to the UI thread, so
        // handlers may run after later writes.
        Executers.InUiAsync(() => Changed(this, EventArgs.Empty));
    }

    private TSettings GetSettingsFromServiceManager()
    {
        EkaStruct previousAccountSettings;
        try
        {
            previousAccountSettings = _serviceManager.GetServiceSettings(_serviceName);
        }
        catch
        {
            return new TSettings();
        }

        return (TSettings)previousAccountSettings;
    }

    private TSettings GetDefaultSettingsFromServiceManager()
    {
        ServiceConfig serviceConfig;
        try
        {
            serviceConfig = _serviceManager.GetDefaultServiceConfig(_serviceName);
        }
        catch
        {
            serviceConfig = new ServiceConfig();
        }

        // The boolean result of TryGetSettingsCopy is not checked; the settings it outputs are
        // cast to TSettings as they are.
        serviceConfig.TryGetSettingsCopy(out var settings);
        return (TSettings)settings;
    }

    private void SubscribeToEvents(IServiceSettingsEventsSubscription serviceSettingsEventsSubscription)
    {
        _subscription = serviceSettingsEventsSubscription.SubscribeOnServiceEvents(_serviceName);
        // The second handler argument is cast to TSettings. The subscription is kept in a field
        // and is not unsubscribed anywhere in this class.
        _subscription.OnSettingsChangedEvent += (a, b) => OnSettingsChanged((TSettings)b);
    }
    
    private readonly ComponentTracer _trace = ComponentTracer.Get(Log.TraceComponents.Settings);
}
