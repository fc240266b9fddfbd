/*
 * Holds one device type and its verdict for a list row. It classifies the type as storage, Wi-Fi
 * or external by lookup in two fixed arrays.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Framework.Mvvm;
using System.Linq;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.DeviceTypes
{
    public class DeviceTypeViewModel : BaseViewModel
    {
        private Verdict _verdict;

        private readonly DeviceType[] _storageDeviceTypes = new [] { DeviceType.DEVC_REMOVABLE_DISK, DeviceType.DEVC_COMPACT_FLASH_DISK, DeviceType.DEVC_MEMORY_STICK_DISK, DeviceType.DEVC_CD_DVD_DISK };
        private readonly DeviceType[] _wifiNetworkTypes = new [] { DeviceType.DEVC_WIFI, DeviceType.DEVC_INTELLECT_WIFI };

        public DeviceTypeViewModel(DeviceType type, Verdict verdict)
        {
            Type = type;
            _verdict = verdict;
        }

        public DeviceType Type { get; }

        public Verdict Verdict
        {
            get { return _verdict; }
            set
            {
                // The change is raised on every assignment, even when the verdict is the same.
                _verdict = value;
                RaisePropertyChanged(nameof(Verdict));
            }
        }

        public bool IsStorageDevice => _storageDeviceTypes.Contains(Type);

        /// <summary>
        /// External means in neither array. For example, DEVC_CD_DVD_DISK is storage and so not
        /// external, while a type listed in neither array, such as DEVC_BLUETOOTH, is external.
        /// </summary>
        public bool IsExternalDevice => IsStorageDevice == false && IsWifiNetwork == false;

        public bool IsWifiNetwork => _wifiNetworkTypes.Contains(Type);

        /// <summary>
        /// Only DEVC_REMOVABLE_DISK qualifies, which is one of the four storage types.
        /// </summary>
        public bool IsRemovableDevice => Type == DeviceType.DEVC_REMOVABLE_DISK;
    }
}
