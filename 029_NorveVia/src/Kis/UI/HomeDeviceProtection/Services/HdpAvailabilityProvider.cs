/*
 * Works out whether home device protection can be used and, if not, which single reason blocks it.
 * GetHdpAvailability reads whether protection is running, the firewall's Enabled flag and the
 * protection settings' Enabled flag, then hands them to GetBlockingState. GetBlockingState also
 * checks the feature's own blocking flags. The chosen state is logged and wrapped in
 * HdpAvailability, where null means nothing blocks the feature. The feature and both settings
 * objects are taken once in the constructor and read again on every call.
 */
using NorveVia.Kis.UI.HomeDeviceProtection.Models;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Hdp;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Services;

public sealed class HdpAvailabilityProvider : IHdpAvailabilityProvider
{
    private readonly IProductFeature _feature;
    private readonly IProtectionManager _protectionManager;
    private readonly ISettingsWithEnabledAndLevelAndDeffered<CHipsSettings> _firewallSettings;
    private readonly HomeDeviceProtectionSettings _hdpSettings;
    private readonly ComponentTracer _tracer;

    public HdpAvailabilityProvider(
        IProductFeaturesProvider productFeatures,
        IProtectionManager protectionManager,
        ISettingsManager settingsManager)
    {
        Guard.ArgumentIsNotNull(productFeatures);
        Guard.ArgumentIsNotNull(settingsManager);
        // Only protectionManager is kept, so it goes through EnsureArgumentIsNotNull. The other
        // two arguments are only checked, because just values read from them are stored.
        _protectionManager = Guard.EnsureArgumentIsNotNull(protectionManager);
        _tracer = ComponentTracer.Get("SmartHomeDeviceMonitor", this);
        // The feature is looked up once here, but its IsAvailable and IsBlocked flags are read
        // anew on each call.
        _feature = productFeatures.GetFeatureById(FeatureId.HomeDeviceProtection);
        _firewallSettings = settingsManager.FirewallSettings;
        _hdpSettings = settingsManager.HomeDeviceProtectionSettings;
    }

    public HdpAvailability GetHdpAvailability()
    {
        _tracer.TraceInformation("Start calculating hdp availability.");

        var isProtectionRunning = _protectionManager.IsProtectionRunning();
        // When protection is stopped, the firewall counts as disabled whatever its own setting
        // says.
        var isFirewallEnabled = isProtectionRunning && _firewallSettings.Enabled;
        var isHomeDeviceProtectionSettingsEnabled = _hdpSettings.Enabled;

        var state = GetBlockingState(isProtectionRunning, isFirewallEnabled, isHomeDeviceProtectionSettingsEnabled);
        // "Hdp is Enabled" is true exactly when no blocking state was chosen.
        _tracer.TraceInformation($"Hdp is Enabled: {!state.HasValue}. " +
                                 $"HdpFeature is available: {_feature.IsAvailable}. " +
                                 $"Protection is running: {isProtectionRunning}. " +
                                 $"Firewall is enabled: {isFirewallEnabled}. " +
                                 $"HomeDeviceProtectionSettings is enabled: {isHomeDeviceProtectionSettingsEnabled}. " +
                                 $"Blocking state: {state}");

        return new HdpAvailability(state);
    }

    private HdpBlockingState? GetBlockingState(
        bool isProtectionRunning,
        bool isFirewallEnabled,
        bool isHomeDeviceProtectionSettingsEnabled)
    {
        // The state stays null only if protection runs, the firewall is on, the feature is not
        // blocked and the setting is switched on.
        HdpBlockingState? state = null;

        var isFeatureBlocked = _feature.IsBlocked;
        if (isProtectionRunning == false
            || isFirewallEnabled == false
            || isFeatureBlocked
            || isHomeDeviceProtectionSettingsEnabled == false)
        {
            // A feature block outranks the runtime checks. For example, if protection is stopped
            // and the account is missing, the result is Unauthorized, not ProtectionIsNotRunning.
            if (isFeatureBlocked)
            {
                // When several block flags are set, this order picks the reason: the agreement
                // first, then the missing account, then the account being registered.
                if (_feature.IsBlockedByUnacceptedBrinenoFeaturesAgreement)
                    state = HdpBlockingState.NotAcceptedBrinenoAgreement;
                else if (_feature.IsBlockedByMissingBrinenoAccount)
                    state = HdpBlockingState.Unauthorized;
                else if (_feature.IsBlockedByRegisteringBrinenoAccount)
                    state = HdpBlockingState.RegisteringBrineno;
                else
                    state = HdpBlockingState.OtherReason;
            }
            else
            {
                // The order here decides the reason. A stopped protection also makes
                // isFirewallEnabled false, so it is reported as ProtectionIsNotRunning rather than
                // FirewallIsDisabled.
                if (isProtectionRunning == false)
                    state = HdpBlockingState.ProtectionIsNotRunning;
                else if (isFirewallEnabled == false)
                    state = HdpBlockingState.FirewallIsDisabled;
                else if (isHomeDeviceProtectionSettingsEnabled == false)
                    state = HdpBlockingState.SwitchedOff;
                else
                    state = HdpBlockingState.OtherReason;
            }
        }

        _tracer.TraceInformation(
            $"Update Hdp Blocking State: " +
            $"Is protection running = {isProtectionRunning}; " +
            $"Is firewall enabled = {isFirewallEnabled}; " +
            $"Is home device protection settings enabled = {isHomeDeviceProtectionSettingsEnabled}; " +
            $"Is feature blocked = {isFeatureBlocked} ; " +
            $"Blocking state = {state}.");
        return state;
    }
}
