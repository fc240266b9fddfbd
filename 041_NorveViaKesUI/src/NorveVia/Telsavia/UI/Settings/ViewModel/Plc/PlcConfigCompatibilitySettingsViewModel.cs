/*
 * Fills the shared base properties from one typed PlcConfig and keeps the config itself in
 * PlcConfig. Type, description and the endpoint rows are copied once in the constructor and do not
 * follow later changes to the config.
 */
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc;

public abstract class PlcConfigCompatibilitySettingsViewModel<TPlcConfig> : PlcConfigViewModelBase
    where TPlcConfig : PlcConfig
{
    protected PlcConfigCompatibilitySettingsViewModel(TPlcConfig plcConfig)
    {
        PlcConfig = plcConfig;
        PlcType = plcConfig.PlcType;
        Description = plcConfig.Description;
        Endpoints = PlcConfig.Endpoints.Select(e => new PlcConfigEndpointViewModel(PlcConfig, e)).ToList();
    }

    public TPlcConfig PlcConfig { get; }
}
