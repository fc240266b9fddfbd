/*
 * Wraps a native struct whose leading character buffer is exposed as NetworkId, and defines
 * equality over network and device identity, the last scan time and the list of opened ports.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NativeLayouts.types;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    [NativeStructInfo(Id = 2051080339u)]
    public partial class OpenPortsData : EkaStruct, IUnknownStruct
    {
        internal OpenPortsData(IStructHolder holder)
            : base(holder, 2051080339u)
        {
        }

        internal unsafe OpenPortsData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2051080339u)
        {
        }

        protected unsafe OpenPortsData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected OpenPortsData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.OpenPortsData* ToNativePointer()
        {
            return (bl.notification_center.OpenPortsData*)GetNativeValue();
        }

        public unsafe string NetworkId
        {
            get
            {
                // Each read builds a new string from the native characters at offset zero, through
                // Module1.ReadNativeChars.
                string result = new string(Module1.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Subclasses pass the 'as' check; any other type ends in false.
            OpenPortsData openPortsData = obj as OpenPortsData;
            if (openPortsData == null)
            {
                return false;
            }
            // The scalar fields come first, so a mismatch there skips walking the port list;
            // OpenedPorts uses SequenceEqual, so order counts: ports {80, 443} and {443, 80}
            // compare unequal, and lists of different length never match.
            bool result = NetworkId == openPortsData.NetworkId && HashedNetworkId == openPortsData.HashedNetworkId && NetworkName == openPortsData.NetworkName && DeviceId == openPortsData.DeviceId && DeviceName == openPortsData.DeviceName && LastNetworkScanTime == openPortsData.LastNetworkScanTime && OpenedPorts.SequenceEqual(openPortsData.OpenedPorts);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
