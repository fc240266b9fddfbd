using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Confirmations
{
    /// <summary>
    /// Asks the user for a device's name; it starts as the device's current name, and the device
    /// takes the edited name when the user confirms.
    /// </summary>
    public sealed class DeviceNameConfirmation : ConfirmationObject
    {
        private string _deviceName;

        public DeviceNameConfirmation(string deviceName)
        {
            _deviceName = deviceName;
        }

        public string DeviceName
        {
            get => _deviceName;
            set
            {
                _deviceName = value;
                RaisePropertyChanged(nameof(DeviceName));
            }
        }
    }
}
