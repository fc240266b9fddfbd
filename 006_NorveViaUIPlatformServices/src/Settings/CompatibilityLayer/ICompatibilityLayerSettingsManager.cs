/*
 * Reads and applies compatibility-layer settings by id, converts between settings structures and
 * levels in both directions, and subscribes to change notifications. Every call reports status as
 * a ResultCode, and results come back through out parameters.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;
using System;

namespace NorveVia.UI.Platform.Services.Settings.CompatibilityLayer
{

public interface ICompatibilityLayerSettingsManager
{
    IEventsSubscription SubscribeOnSettingsChanged(CompatibleSettingsId id, Action onSettingsChanged);
    ResultCode GetSettings(CompatibleSettingsId id, out EkaStruct settings);
    ResultCode GetLevelBySettings(EkaStruct settings, out SettingsLevel level);
    ResultCode GetSettingsByLevel(CompatibleSettingsId id, SettingsLevel level, out EkaStruct settings);
    ResultCode ApplySettings(CompatibleSettingsId id, EkaStruct settings);
}

} // NorveVia.UI.Platform.Services.Settings.CompatibilityLayer
