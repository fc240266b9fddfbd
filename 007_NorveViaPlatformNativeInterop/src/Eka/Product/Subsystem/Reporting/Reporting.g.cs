#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1370296421)]
    public class SandboxManualScanTaskSubmitSucceededReport : ReportRecord, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.SandboxManualScanTaskSubmitSucceededReport* v()
        {
            return (global::product.subsystem.reporting.SandboxManualScanTaskSubmitSucceededReport*)m_holder.GetValue();
        }

        public unsafe string MultitaskId
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->MultitaskId));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe User User
        {
            get
            {
                var p = v();
                var value = new User(m_holder, &p->User);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var value_s = value.v();
                var p = v();
                global::Module1.abxi((global::eka.types.ei*)&p->User, (global::eka.types.ei*)value_s);
                *(int*)((byte*)&p->User + 32) = *(int*)((byte*)value_s + 32);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe ObjectInfo ObjectInfo
        {
            get
            {
                var value_s = v();
                var value = new ObjectInfo(m_holder, &value_s->ObjectInfo);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var value_s = value.v();
                global::Module1.pnq(&v()->ObjectInfo, value_s);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as SandboxManualScanTaskSubmitSucceededReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
              && MultitaskId == item.MultitaskId
              && User.Equals(item.User)
              && ObjectInfo.Equals(item.ObjectInfo);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3726496408)]
    public class SandboxManualScanTaskSubmitFailedReport : ReportRecord, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.SandboxManualScanTaskSubmitFailedReport* v()
        {
            return (global::product.subsystem.reporting.SandboxManualScanTaskSubmitFailedReport*)m_holder.GetValue();
        }

        public unsafe string MultitaskId
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->MultitaskId));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe User User
        {
            get
            {
                var p = v();
                var value = new User(m_holder, &p->User);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var value_s = value.v();
                var p = v();
                global::Module1.abxi((global::eka.types.ei*)&p->User, (global::eka.types.ei*)value_s);
                *(int*)((byte*)&p->User + 32) = *(int*)((byte*)value_s + 32);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
                global::System.GC.KeepAlive(this);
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

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as SandboxManualScanTaskSubmitFailedReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
              && MultitaskId == item.MultitaskId
              && User.Equals(item.User)
              && Description == item.Description;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2258616339)]
    public class PreviousProductUninstallationFailedReport : ReportRecord, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.PreviousProductUninstallationFailedReport* v()
        {
            return (global::product.subsystem.reporting.PreviousProductUninstallationFailedReport*)m_holder.GetValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as PreviousProductUninstallationFailedReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
            ;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4245758679)]
    public partial class InstallationLogWarningReport : ReportRecord, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.InstallationLogWarningReport* v()
        {
            return (global::product.subsystem.reporting.InstallationLogWarningReport*)m_holder.GetValue();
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

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as InstallationLogWarningReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
              && Description == item.Description;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3314480381)]
    public class RaVpnConnectionReport : ReportRecord, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.RaVpnConnectionReport* v()
        {
            return (global::product.subsystem.reporting.RaVpnConnectionReport*)m_holder.GetValue();
        }

        public unsafe string Reason
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->Reason));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string ServerTitle
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->ServerTitle));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string ServerAddress
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->ServerAddress));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe User User
        {
            get
            {
                var p = v();
                var value = new User(m_holder, &p->User);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var value_s = value.v();
                var p = v();
                global::Module1.abxi((global::eka.types.ei*)&p->User, (global::eka.types.ei*)value_s);
                *(int*)((byte*)&p->User + 32) = *(int*)((byte*)value_s + 32);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as RaVpnConnectionReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
              && Reason == item.Reason
              && ServerTitle == item.ServerTitle
              && ServerAddress == item.ServerAddress
              && User.Equals(item.User)
            ;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }
}
#nullable restore
