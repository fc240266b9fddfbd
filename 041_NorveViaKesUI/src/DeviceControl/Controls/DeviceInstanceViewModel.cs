/*
 * Adapts a device record from the product facade for display. It picks a display name, exposes the
 * hardware ID as the instance path and translates the facade device type into the
 * settings-compatibility device type. Construction fails for a null device or for a facade type
 * the switch does not list.
 */
using NorveVia.Kes.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using FacadeDeviceType = NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.DeviceType;

namespace NorveVia.Kes.UI.DeviceControl.Controls
{
    public class DeviceInstanceViewModel : BaseViewModel
    {
        public DeviceInstanceViewModel(DeviceInfo device, bool isConnected)
        {
            Guard.ArgumentIsNotNull(device, nameof(device));

            Device = device;
            DeviceType = Convert(device.DeviceType);
            // Falls back to Description when FriendlyName is null, empty or whitespace; for
            // example, a FriendlyName of "  " yields the Description text.
            Name = string.IsNullOrWhiteSpace(device.FriendlyName) ? device.Description : device.FriendlyName;
            InstancePath = device.HardwareId;
            // Comes from the caller, not from the device record; the tree control passes the
            // device's own IsConnected.
            IsConnected = isConnected;
        }

        public string Name { get; }

        public string InstancePath { get; }

        public DeviceInfo Device { get; }

        /// <summary>
        /// Settable, and starts as the converted facade type; the tree control groups and orders
        /// its nodes by this value.
        /// </summary>
        public NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType DeviceType { get; set; }

        public bool IsConnected { get; }

        /// <summary>
        /// Not taken from the device; it starts at 24 and keeps that value until a caller assigns
        /// another.
        /// </summary>
        public uint AccessDuration { get; set; } = 24;

        /// <summary>
        /// Maps each listed facade type to one compatibility type. The mapping is not one to one:
        /// both IEEE1394 and MTPPTP become PNP. Several names also differ, such as IEEE1284 to
        /// PRINT, SCSIRAID to SCSI, IEEE802_11 to PHONE, RDP to WINCE and Other to NOT_SUPPORTED.
        /// Any value not listed, including a numeric value outside the enum, throws
        /// UnexpectedValueException, which propagates out of the constructor.
        /// </summary>
        private NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType Convert(
            DeviceType deviceType)
        {
            return deviceType switch
            {
                FacadeDeviceType.COM => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.COM,
                FacadeDeviceType.FDD => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.FDD,
                FacadeDeviceType.IEEE1284 => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.PRINT,
                FacadeDeviceType.LPT => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.LPT,
                FacadeDeviceType.Infrared => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.INFRARED,
                FacadeDeviceType.Image => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.IMAGE,
                FacadeDeviceType.HDD => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.HDD,
                FacadeDeviceType.Modem => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.MODEM,
                FacadeDeviceType.USB => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.USB,
                FacadeDeviceType.BT => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.BT,
                FacadeDeviceType.NET => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.NET,
                FacadeDeviceType.FTP => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.FTP,
                FacadeDeviceType.HTTP => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.HTTP,
                FacadeDeviceType.IEEE1394 => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.PNP,
                FacadeDeviceType.PCI => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.PCI,
                FacadeDeviceType.SCSIRAID => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.SCSI,
                FacadeDeviceType.Other => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.NOT_SUPPORTED,
                FacadeDeviceType.MTPPTP => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.PNP,
                FacadeDeviceType.IEEE802_11 => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.PHONE,
                FacadeDeviceType.IrDA => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.IRDA,
                FacadeDeviceType.RDP => NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType.WINCE,
                _ => throw new UnexpectedValueException(deviceType, nameof(deviceType)),
            };
        }
    }
}
