/*
 * Task-scoped counterpart of the compatibility-layer manager. It reads settings for an id plus a
 * uint serId, applies them by id alone, and returns a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;

namespace NorveVia.UI.Platform.Services.Settings.CompatibilityLayer
{

public interface ICompatibilityTaskSettingsManager
{
    ResultCode GetTaskSettings(CompatibleSettingsId id, uint serId, out EkaStruct settings);
    ResultCode ApplyTaskSettings(CompatibleSettingsId id, EkaStruct settings);
}

} // NorveVia.UI.Platform.Services.Settings.CompatibilityLayer
