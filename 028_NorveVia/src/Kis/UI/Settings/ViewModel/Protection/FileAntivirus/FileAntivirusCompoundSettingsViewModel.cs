/*
 * Exposes the compound-file settings of the file antivirus (background check on/off, its minimum
 * file size, size limit on/off and maximum size) as bindable properties. Each setter hands a
 * mutation to the settings controller's Apply along with the cached snapshot, logs the result and
 * raises a change notification. When the controller raises Changed, UpdateSettings reloads the
 * snapshot, re-raises all four properties and recomputes which ones are locked.
 * CollectLockedProperties locks every property whose backing value is marked Mandatory. The
 * constructor must load the settings before it reads the original minimum size, because every
 * getter dereferences the snapshot without a null check.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Core.Extensions;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.FileAntivirus;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.Settings;

public class FileAntivirusCompoundSettingsViewModel : LazyBasePolicyViewModel
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("Settings");

    /// <summary>
    /// Read once in the constructor from the first snapshot and never refreshed, so later external
    /// changes to the minimum size do not update it; the background-scan setter uses it when the
    /// scan is turned off.
    /// </summary>
    private readonly int _originalPostponeMinSize;
    /// <summary>
    /// Replaced on each Changed notification; the getters rely on the constructor having loaded it
    /// before any binding reads them.
    /// </summary>
    private Settings? _settings;

    private readonly ISettings<Settings> _settingsController;

    public FileAntivirusCompoundSettingsViewModel(ISettings<Settings> fileAvSettings)
    {
        Guard.ArgumentIsNotNull(fileAvSettings, nameof(fileAvSettings));

        _settingsController = fileAvSettings;
        // Keeps the snapshot and the bound properties in step with changes made through the
        // controller, including those made by this class's own setters.
        _settingsController.Changed += (o, e) => UpdateSettings();
        // Must run before the next line, which reads the minimum size from the snapshot this call
        // loads.
        UpdateSettings();

        _originalPostponeMinSize = _settings!.CompoundFilesSettings.BackgroundCheck.MinFileSize.Value!;
    }

    /// <summary>
    /// Lower bound that turning the background scan on enforces on the minimum file size.
    /// </summary>
    public int CompoundPostponeMinSize { get { return 1; } }

    [Enable("UseBackgroundScan")]
    public bool UseBackgroundScan
    {
        get => _settings!.CompoundFilesSettings.BackgroundCheck.Enabled.Value;
        set
        {
            _settingsController.Apply(
                s =>
                {
                    _settings!.CompoundFilesSettings.BackgroundCheck.Enabled.Value = value;

                    if (value)
                    {
                        // Example: enabling with a stored minimum of 0 raises it to 1, while a
                        // stored minimum of 5 is left unchanged.
                        if (s.CompoundFilesSettings.BackgroundCheck.MinFileSize.Value < CompoundPostponeMinSize)
                        {
                            s.CompoundFilesSettings.BackgroundCheck.MinFileSize.Value = CompoundPostponeMinSize;
                        }
                    }
                    else
                    {
                        // Restores the constructor-time minimum only when that value was below the
                        // enforced bound. Example: an original of 0 that enabling raised to 1 goes
                        // back to 0, but with an original of 3 the current value is kept.
                        if (_originalPostponeMinSize < CompoundPostponeMinSize)
                        {
                            s.CompoundFilesSettings.BackgroundCheck.MinFileSize.Value = _originalPostponeMinSize;
                        }
                    }
                }, 
                _settings);

            // Reads the cached snapshot after Apply, so it logs whatever values the snapshot holds
            // at that point.
            Trace.TraceInformation($"FileAv: UseBackgroundScan = {value}: PostponeSizeThresholdMb.Enabled = {(_settings!.CompoundFilesSettings.BackgroundCheck.Enabled.Value)}, PostponeSizeThresholdMb = {(_settings!.CompoundFilesSettings.BackgroundCheck.MinFileSize.Value)}");

            RaisePropertyChanged(nameof(UseBackgroundScan));
        }
    }

    [Enable("BackgroundScanMinFileSize")]
    public int BackgroundScanMinFileSize
    {
        get => _settings!.CompoundFilesSettings.BackgroundCheck.MinFileSize.Value;
        set
        {
            _settingsController.Apply(
                s => s.CompoundFilesSettings.BackgroundCheck.MinFileSize.Value = value,
                _settings);

            Trace.TraceInformation($"FileAv: UseBackgroundScan = {value}: PostponeSizeThresholdMb.Enabled = {(_settings!.CompoundFilesSettings.BackgroundCheck.Enabled.Value)}, PostponeSizeThresholdMb = {(_settings!.CompoundFilesSettings.BackgroundCheck.MinFileSize.Value)}");

            RaisePropertyChanged(nameof(BackgroundScanMinFileSize));
        }
    }

    [Enable("UseSizeLimit")]
    public bool UseSizeLimit
    {
        get => _settings!.CompoundFilesSettings.SizeLimits.Enabled.Value;
        set
        {
            _settingsController.Apply(
                s => s.CompoundFilesSettings.SizeLimits.Enabled.Value = value,
                _settings);

            Trace.TraceInformation($"FileAv: SizeLimit.Enabled = {(value)}: SizeLimit = {(_settings!.CompoundFilesSettings.SizeLimits.Enabled.Value)}");

            RaisePropertyChanged(nameof(UseSizeLimit));
        }
    }

    [Enable("SizeLimit")]
    public int SizeLimit
    {
        get => _settings!.CompoundFilesSettings.SizeLimits.MaxFileSize.Value;
        set
        {
            _settingsController.Apply(
                s => s.CompoundFilesSettings.SizeLimits.MaxFileSize.Value = value,
                _settings);

            Trace.TraceInformation($"FileAv: SizeLimit = {(value)}: SizeLimit.Enabled = {(_settings!.CompoundFilesSettings.SizeLimits.MaxFileSize.Value)}");

            RaisePropertyChanged(nameof(SizeLimit));
        }
    }

    /// <summary>
    /// The order matters: the snapshot is replaced first, so the notifications and the lock
    /// recalculation all read the new values.
    /// </summary>
    private void UpdateSettings()
    {
        _settings = _settingsController.GetSettings();
        RaisePropertyChanged(nameof(UseBackgroundScan));
        RaisePropertyChanged(nameof(BackgroundScanMinFileSize));
        RaisePropertyChanged(nameof(UseSizeLimit));
        RaisePropertyChanged(nameof(SizeLimit));
        UpdateLockedProperties();
    }

    protected override void CollectLockedProperties(List<string> lockedProperties)
    {
        // Each of the four checks is independent, so any combination of properties can end up
        // locked.
        if (_settings!.CompoundFilesSettings.BackgroundCheck.Enabled.Mandatory)
        {
            lockedProperties.Add(nameof(UseBackgroundScan));
        }

        if (_settings!.CompoundFilesSettings.BackgroundCheck.MinFileSize.Mandatory)
        {
            lockedProperties.Add(nameof(BackgroundScanMinFileSize));
        }

        if (_settings!.CompoundFilesSettings.SizeLimits.Enabled.Mandatory)
        {
            lockedProperties.Add(nameof(UseSizeLimit));
        }

        if (_settings!.CompoundFilesSettings.SizeLimits.MaxFileSize.Mandatory)
        {
            lockedProperties.Add(nameof(SizeLimit));
        }
    }
}
