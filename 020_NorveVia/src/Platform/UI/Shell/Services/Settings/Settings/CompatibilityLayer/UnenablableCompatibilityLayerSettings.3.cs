namespace NorveVia.Platform.UI.Shell.Services.Settings.Settings.CompatibilityLayer;

using System;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.CompatibilityLayer;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer;

/// <summary>
/// Provides an implementation of unenablable settings for compatibility layer in the product.
/// </summary>
/// <typeparam name="TSettings">
/// The type of settings.
/// </typeparam>
public class UnenablableCompatibilityLayerSettings<TSettings> : CompatibilityLayerSettings<TSettings>, IEnableable
    where TSettings : EkaStruct
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UnenablableCompatibilityLayerSettings{TSettings}"/> class.
    /// </summary>
    /// <param name="settingsKind">
    /// The kind of settings.
    /// </param>
    /// <param name="statistics">
    /// The statistics service.
    /// </param>
    /// <param name="compatibilityLayerSettingsManager">
    /// The compatibility layer settings manager.
    /// </param>
    /// <param name="settingsId">
    /// The compatible settings identifier.
    /// </param>
    public UnenablableCompatibilityLayerSettings(
        SettingsKind settingsKind,
        ISettingsManagerStatisticsService statistics,
        ICompatibilityLayerSettingsManager compatibilityLayerSettingsManager,
        CompatibleSettingsId settingsId)
        : base(settingsKind, statistics, compatibilityLayerSettingsManager, settingsId)
    {
    }

    /// <inheritdoc/>
    public override bool Enabled
    {
        // Reading or writing Enabled always throws, and the message names SettingsId. Callers are
        // expected to check IEnableable.IsEnableSupported, which is false here, before using this
        // property.
        get => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
        set => throw new NotSupportedException($"Property '{nameof(Enabled)}' is not supported for '{SettingsId}' settings.");
    }

    /// <inheritdoc/>
    bool IEnableable.IsEnableSupported => false;
}
