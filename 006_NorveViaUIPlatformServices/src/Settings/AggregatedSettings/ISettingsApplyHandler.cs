/*
 * Receives the outcome of an apply: success, cancellation, or failure carrying the native
 * ResultCode.
 */
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.UI.Platform.Services.Settings.AggregatedSettings
{

public interface ISettingsApplyHandler
{
    void Successed();
    void Cancelled();
    void Failed(ResultCode errorCode);
}

} // NorveVia.UI.Platform.Services.Settings.AggregatedSettings
