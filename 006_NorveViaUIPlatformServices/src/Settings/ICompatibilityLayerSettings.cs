/*
 * Settings with an enabled state and a level, bound to one compatibility-layer id, with deferred
 * changes and an apply that reports a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface ICompatibilityLayerSettings<TSettings> :
    ISettingsWithEnabledAndLevel<TSettings>, IDeferredChanges
{
    CompatibleSettingsId SettingsId { get; }
    bool IsReset { get; }
    ResultCode ApplyCompatibilityLayerSettings();
}

} // NorveVia.UI.Platform.Services.Settings
