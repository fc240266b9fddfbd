/*
 * A plain list-item view model over a PlcConfig. It returns deep copies of the config and compares
 * configs by value.
 */
using NorveVia.Platform.NativeInterop.Eka.PlcChecker;
using NorveVia.UI.Common.Eka;

namespace NorveVia.Kes.UI.Settings.ViewModel.Plc;

public sealed class PlcConfigViewModel : PlcConfigCompatibilitySettingsViewModel<PlcConfig>
{
    public PlcConfigViewModel(PlcConfig plcConfig) : base(plcConfig)
    {
    }

    public PlcConfig GetPlcConfig()
    {
        return PlcConfig.DeepCopy();
    }

    /// <summary>
    /// Compares the underlying configs, not the view models or their copied display values.
    /// </summary>
    public bool EqualPlcConfigs(PlcConfigViewModel plcConfigVm)
    {
        return PlcConfig.Equals(plcConfigVm.PlcConfig);
    }

    public override bool IsValid() => true;

    public override string ToString()
    {
        return $"PLC: {PlcType} | Description: {Description} | Id: {PlcConfig.Id}";
    }
}
