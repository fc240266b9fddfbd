/*
 * Groups devices that share one VidPid under a single tree node. The node is named after a
 * representative device, and its children are every instance in the group, the representative
 * included.
 */
using System.Collections.Generic;
using NorveVia.Kes.UI.DeviceControl.Controls;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.DeviceControl.Controls.DeviceTree
{
    public class DeviceModelViewModel : NodeBase
    {
        public DeviceModelViewModel(
            DeviceInstanceViewModel deviceModel, 
            IEnumerable<DeviceInstanceViewModel> deviceIntances) 
            : base(deviceIntances)
        {
            Guard.ArgumentIsNotNull(deviceModel, nameof(deviceModel));

            DeviceName = deviceModel.Name;
            DeviceModel = deviceModel;
        }

        public string DeviceName { get; }

        public DeviceInstanceViewModel DeviceModel { get; }
    }
}
