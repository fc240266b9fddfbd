/*
 * Wraps the native drive-health scan settings struct, exposing its drive list as an IList<string>
 * and comparing two settings objects by that list alone. No drive data is stored in the wrapper.
 * Each DrivesToScan read builds a new view tied to the holder and the field address, and Equals
 * walks two such views.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor;
using bl.drive_health_monitor;
using NativeLayouts.types;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    [NativeStructInfo(Id = 693408971U)]
    public class DriveHealthMonitorScanTaskSettings : EkaStruct, IUnknownStruct
    {
        internal DriveHealthMonitorScanTaskSettings(IStructHolder holder)
            : base(holder, 693408971U)
        {
        }

        internal unsafe DriveHealthMonitorScanTaskSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 693408971U)
        {
        }

        protected unsafe DriveHealthMonitorScanTaskSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected DriveHealthMonitorScanTaskSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.drive_health_monitor.DriveHealthMonitorScanTaskSettings* NativePointer()
        {
            return (bl.drive_health_monitor.DriveHealthMonitorScanTaskSettings*)GetNativeValue();
        }

        /// <summary>
        /// Each read builds a fresh StringVectorWrapperAlt over a StructHolderFieldReference to
        /// this holder and address. The list is therefore bound to the holder and is only usable
        /// while the holder's memory lives.
        /// </summary>
        public unsafe IList<string> DrivesToScan
        {
            get
            {
                void* pointer = GetNativeValue();
                StringVectorWrapperAlt result = new StringVectorWrapperAlt(new StructHolderFieldReference(m_holder, pointer));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            DriveHealthMonitorScanTaskSettings driveHealthMonitorScanTaskSettings = obj as DriveHealthMonitorScanTaskSettings;
            if (driveHealthMonitorScanTaskSettings == null)
            {
                return false;
            }
            // SequenceEqual compares drive names one by one in order with default string equality.
            // Two empty lists are equal, while the same drives in a different order or a different
            // count make the settings unequal.
            bool result = DrivesToScan.SequenceEqual(driveHealthMonitorScanTaskSettings.DrivesToScan);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
