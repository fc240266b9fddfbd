/*
 * Typed settings with current, original and reset-level values, a default flag, bulk-apply mode
 * and a Changed event.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface ISettings<TSettings> : ISupportStatistics
{
    bool IsDefault { get; }

    bool IsBulkApply { get; set; }

    void ResetSettingsToDefault();

    event EventHandler Changed;
    TSettings GetSettings();
    TSettings GetOriginalSettings();
    /// <summary>
    /// Apply takes a transform from the current settings to the new ones; level is optional and may
    /// be null.
    /// </summary>
    void Apply(Func<TSettings, TSettings> settingsChange, [AllowNull] SettingsSecurityLevel? level = null);
    TSettings GetResetLevelSettings();
}
} // NorveVia.UI.Platform.Services.Settings
