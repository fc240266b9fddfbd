/*
 * Root of the device tree; its roots are the per-type nodes, in the order given.
 */
using System.Collections.Generic;

namespace NorveVia.Kes.UI.DeviceControl.Controls.DeviceTree
{
    public class DevicesTreeModel : NodeBase
    {
        public DevicesTreeModel(IEnumerable<DeviceTypeViewModel> deviceTypes)
            : base(deviceTypes)
        {
        }
    }
}
