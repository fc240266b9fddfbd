namespace NorveVia.Platform.UI.Shell.Services.Settings.CompatibilityLayer;

using System;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.UI.Common;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Framework.Guards;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;

/// <summary>
/// Provides a settings implementation for tasks of product for compatibility layer.
/// </summary>
/// <typeparam name="TSettings">
/// Supported settings type.
/// </typeparam>
public sealed partial class CompatibilityTaskSettings<TSettings> : CompatibilityLayerSettings<TSettings>
    where TSettings : EkaStruct
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CompatibilityTaskSettings{TSettings}"/>.
    /// </summary>
    /// <param name="settingsKind">
    /// Settings's kind.
    /// </param>
    /// <param name="statistics">
    /// Settings' manager statistics.
    /// </param>
    /// <param name="compatibilityLayerSettingsManager">
    /// Compatibility layer settings manager.
    /// </param>
    /// <param name="settingsId">
    /// Compatible settings' identifier.
    /// </param>
    /// <param name="compatibilitySettingsManager">
    /// Compatibility task settings manager.
    /// </param>
    public CompatibilityTaskSettings(
        SettingsKind settingsKind,
        ISettingsManagerStatisticsService statistics,
        ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
        CompatibleSettingsId settingsId,
        ICompatibilityTaskSettingsManager compatibilitySettingsManager)
        : base(settingsKind, statistics, compatibilityLayerSettingsManager, settingsId)
    {
        // The guard rejects a null manager at construction, so the apply and get overrides below
        // can call it without a null check.
        _compatibilitySettingsManager = Guard.EnsureArgumentIsNotNull(compatibilitySettingsManager);
    }

    /// <inheritdoc/>
    public override bool Enabled
    {
        // This class does not implement IEnableable, so callers have no IsEnableSupported flag to
        // consult. Any read or write of Enabled throws, naming SettingsId.
        get => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
        set => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
    }

    /// <inheritdoc/>
    protected override ResultCode ApplySettingsImpl() => _compatibilitySettingsManager.ApplyTaskSettings(SettingsId, GetSettings());

    /// <inheritdoc/>
    protected override (ResultCode ResultCode, EkaStruct Settings) GetSettingsImpl()
    {
        // The struct identifier for TSettings tells the manager which layout to fill. The value is
        // returned alongside the result code, and callers should check that code before relying on
        // the value.
        var result = _compatibilitySettingsManager.GetTaskSettings(SettingsId, EkaStructId.Get<TSettings>(), out EkaStruct value);
        return (result, value);
    }
}
