namespace NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;

using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan;
using System;

/// <summary>
/// Реализует интерфейс дополнительных настроек задач проверки из слоя обратной совместимости продукта.
/// </summary>
public sealed class ContextScanSettings : CompatibilityLayerSettings<Settings>, IEnableable
{
    /// <inheritdoc/>
    public override bool Enabled
    {
        // Both accessors throw, so callers must check IsEnableSupported, which this class reports
        // as false, before touching Enabled.
        get => throw new NotSupportedException();
        set => throw new NotSupportedException();
    }

    /// <inheritdoc/>
    bool IEnableable.IsEnableSupported => false;
}
