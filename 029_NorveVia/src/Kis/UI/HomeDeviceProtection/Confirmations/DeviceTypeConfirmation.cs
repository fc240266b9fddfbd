using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Kis.UI.HomeDeviceProtection.Services.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Confirmations
{
    /// <summary>
    /// Asks the user for a device's type, offered by the mapper's categories; it starts as the
    /// device's current type, and the device takes the chosen type when the user confirms.
    /// </summary>
    public sealed class DeviceTypeConfirmation : ConfirmationObject
    {
        private DeviceType _deviceType;

        public DeviceTypeConfirmation(IDeviceTypeMapper deviceTypeMapper, DeviceType deviceType)
        {
            Guard.ArgumentIsNotNull(deviceTypeMapper, nameof(deviceTypeMapper));

            DeviceTypeCategories = deviceTypeMapper.GetDeviceTypeCategories();
            _deviceType = deviceType;
        }

        public DeviceTypeCategory[] DeviceTypeCategories { get; }

        public DeviceType DeviceType
        {
            get => _deviceType;
            set
            {
                _deviceType = value;
                RaisePropertyChanged(nameof(DeviceType));
            }
        }
    }
}
