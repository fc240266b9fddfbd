/*
 * Presents a PlcCheckerConfig for display and editing. The constructor reads the stored polling
 * interval, the endpoints, the reference firmwares and the enabled flag once, and turns them into
 * view state. Each endpoint row gets the whole config, so config-wide settings repeat on every
 * row. IsEnabled writes straight back to the wrapped config.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.UI.Common.Eka;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc;

public sealed class PlcCheckerConfigViewModel : PlcConfigCompatibilitySettingsViewModel<PlcCheckerConfig>
{
    private uint _pollingIntervalMinutes;
    private uint _pollingIntervalSeconds;
    private bool _isEnabled;

    public PlcCheckerConfigViewModel(PlcCheckerConfig plcCheckerConfig) : base(plcCheckerConfig)
    {
        // The period is split into minutes and seconds only, with hours folded into minutes: 3 725 seconds
        // (1 h 2 min 5 s) shows as 62 min 5 s.
        var periodValue = TimeSpan.FromSeconds(PlcConfig.PollingInterval);
        _pollingIntervalMinutes = (uint)(periodValue.Ticks / TimeSpan.TicksPerMinute);
        _pollingIntervalSeconds = (uint)periodValue.Seconds;

        // Each endpoint view model receives the whole config as well as its endpoint, because host
        // address, timeout and data-block flag come from the config's Settings.
        CheckerEndpoints = new ObservableCollection<PlcCheckerConfigEndpointViewModel>(
            PlcConfig.Endpoints.Select(e => new PlcCheckerConfigEndpointViewModel(PlcConfig, e)));
        ReferenceFirmwares = new ObservableCollection<PlcReferenceFirmwareViewModel>(
            PlcConfig.GoodFirmwares.Select(f => new PlcReferenceFirmwareViewModel(f)));
        // Shows the newest receipt date among the reference firmwares, fixed at construction. With
        // no firmwares MaxBy yields null, so the result is an empty string.
        ReferenceProject = ReferenceFirmwares.MaxBy(f => f.ReceiptDate)?.ReceiptDate.ToString() ?? string.Empty;
        _isEnabled = PlcConfig.Enabled;
    }

    public ObservableCollection<PlcCheckerConfigEndpointViewModel> CheckerEndpoints { get; }

    public ObservableCollection<PlcReferenceFirmwareViewModel> ReferenceFirmwares { get; }

    public string ReferenceProject { get; }

    public bool IsEnabled
    {
        get => _isEnabled;
        set
        {
            if (value != _isEnabled)
            {
                // The config is updated before SetProperty raises the change notification, so
                // listeners already see the new Enabled value.
                PlcConfig.Enabled = value;
                SetProperty(ref _isEnabled, value);
            }
        }
    }

    /// <summary>
    /// Returns a deep copy, so changing the result does not touch the config this view model wraps.
    /// </summary>
    public PlcCheckerConfig GetPlcCheckerConfigCopy()
    {
        return PlcConfig.DeepCopy();
    }

    /// <summary>
    /// Compares the wrapped configs with Equals, not this view model's own state. A null argument
    /// throws when its PlcConfig is read.
    /// </summary>
    public bool EqualPlcCheckerConfigs(PlcCheckerConfigViewModel otherPlcCheckerConfigVm)
    {
        return PlcConfig.Equals(otherPlcCheckerConfigVm.PlcConfig);
    }

    public override bool IsValid() => true;

    public override string ToString()
    {
        return $"PLC: {PlcType} | Description: {Description} | Id: {PlcConfig.Id}";
    }

    private void UpdateModel()
    {
        var updatedPeriod = new TimeSpan(
            0, (int)_pollingIntervalMinutes,
            (int)_pollingIntervalSeconds);
        PlcConfig.PollingInterval = (uint)updatedPeriod.TotalSeconds;
    }
}
