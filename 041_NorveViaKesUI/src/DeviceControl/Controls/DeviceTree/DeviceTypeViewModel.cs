/*
 * Tree node for one device type, whose children are whatever sequence is passed in, mixing device
 * instances and model nodes.
 */
using System.Collections;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;

namespace NorveVia.Kes.UI.DeviceControl.Controls.DeviceTree
{
    public class DeviceTypeViewModel : NodeBase
    {
        public DeviceTypeViewModel(DeviceType deviceType, IEnumerable devices) 
            : base(devices)
        {
            DeviceType = deviceType;
        }

        public DeviceType DeviceType { get; }
    }
}
