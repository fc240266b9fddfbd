/*
 * Pairs a selected device with how it was picked; for a model-node selection, the device is the
 * model's representative instance, not the whole group.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.DeviceControl.Controls
{
    public sealed class SelectedDeviceViewModel : BaseViewModel
    {
        public SelectedDeviceViewModel(DeviceSelectedType deviceSelectedType, DeviceInstanceViewModel deviceInstanceViewModel)
        {
            DeviceSelectedType = deviceSelectedType;
            DeviceInstanceViewModel = deviceInstanceViewModel;
        }

        public DeviceSelectedType DeviceSelectedType { get; }

        public DeviceInstanceViewModel DeviceInstanceViewModel { get; }
    }
}
