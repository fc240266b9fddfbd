#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PlcChecker
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3133576916)]
    public partial class PlcReport : ReportRecord, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.plc_checker.PlcReport* v()
        {
            return (global::product.subsystem.reporting.plc_checker.PlcReport*)m_holder.GetValue();
        }

        public unsafe string ConfigId
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->ConfigId));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string InternalId
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->InternalId));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string IpAddress
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->IpAddress));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string HostIpAddress
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->HostIpAddress));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe ushort PortNumber
        {
            get
            {
                var value = v()->PortNumber;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                v()->PortNumber = value;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe ushort RackNumber
        {
            get
            {
                var value = v()->RackNumber;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                v()->RackNumber = value;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe ushort SlotNumber
        {
            get
            {
                var value = v()->SlotNumber;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                v()->SlotNumber = value;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe ushort VirtualAddress
        {
            get
            {
                var value = v()->VirtualAddress;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                v()->VirtualAddress = value;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe ushort TelnetPort
        {
            get
            {
                var value = v()->TelnetPort;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                v()->TelnetPort = value;
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe string PlcInfo
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->PlcInfo));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Description
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->Description));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe ushort ModuleNumber
        {
            get
            {
                var value = v()->ModuleNumber;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                v()->ModuleNumber = value;
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as PlcReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
              && ConfigId == item.ConfigId
              && InternalId == item.InternalId
              && PlcType == item.PlcType
              && IpAddress == item.IpAddress
              && HostIpAddress == item.HostIpAddress
              && PortNumber == item.PortNumber
              && RackNumber == item.RackNumber
              && SlotNumber == item.SlotNumber
              && VirtualAddress == item.VirtualAddress
              && TelnetPort == item.TelnetPort
              && PlcInfo == item.PlcInfo
              && Description == item.Description
              && ModuleNumber == item.ModuleNumber;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3801927299)]
    public partial class PlcFirmwareReport : PlcReport, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe new global::product.subsystem.reporting.plc_checker.PlcFirmwareReport* v()
        {
            return (global::product.subsystem.reporting.plc_checker.PlcFirmwareReport*)m_holder.GetValue();
        }

        public unsafe System.Collections.Generic.IList<byte> Firmware
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Details.sx(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, &v()->Firmware));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as PlcFirmwareReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
              && System.Linq.Enumerable.SequenceEqual(Firmware, item.Firmware);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2851237305)]
    public class PlcConnectionErrorReport : PlcReport, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe new global::product.subsystem.reporting.plc_checker.PlcConnectionErrorReport* v()
        {
            return (global::product.subsystem.reporting.plc_checker.PlcConnectionErrorReport*)m_holder.GetValue();
        }

        public unsafe int Result
        {
            get
            {
                var value = v()->Result;
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                v()->Result = value;
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as PlcConnectionErrorReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
              && Result == item.Result;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }
}
#nullable restore
