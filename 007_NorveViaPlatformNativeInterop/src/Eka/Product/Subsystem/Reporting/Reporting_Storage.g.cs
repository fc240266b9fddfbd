#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3543966351)]
    public class Malware : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal Malware(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 0xD33CA28F) {}

        internal unsafe Malware(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0xD33CA28F) {}

        protected unsafe Malware(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected Malware(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe global::product.subsystem.reporting.Malware* v()
        {
            return (global::product.subsystem.reporting.Malware*)m_holder.GetValue();
        }

        public unsafe string ObjectName
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->ObjectName));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string FileName
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->FileName));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string FilePath
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->FilePath));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe System.DateTime DetectionDate
        {
            get
            {
                var value = global::Module1.piw(v()->DetectionDate);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as Malware;
            if (item == null) return false;
            bool returnValue = ObjectName == item.ObjectName
              && FileName == item.FileName
              && FilePath == item.FilePath
              && DetectionDate == item.DetectionDate;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3230539402)]
    public partial class MalwareScanCompletedReport : ReportRecord, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.MalwareScanCompletedReport* v()
        {
            return (global::product.subsystem.reporting.MalwareScanCompletedReport*)m_holder.GetValue();
        }

        public unsafe ulong SkippedObjects
        {
            get
            {
                var value = unchecked((ulong)v()->SkippedObjects);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                v()->SkippedObjects = unchecked((long)value);
                global::System.GC.KeepAlive(this);
            }
        }

        public unsafe System.Collections.Generic.IList<Malware> Detects
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Details.uj(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, &v()->Detects));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as MalwareScanCompletedReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
              && SkippedObjects == item.SkippedObjects
              && System.Linq.Enumerable.SequenceEqual(Detects, item.Detects);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1573267758)]
    public class MalwareScanDetectReport : ReportRecord, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::product.subsystem.reporting.MalwareScanDetectReport* v()
        {
            return (global::product.subsystem.reporting.MalwareScanDetectReport*)m_holder.GetValue();
        }

        public unsafe Malware Detect
        {
            get
            {
                var p = v();
                var value = new Malware(m_holder, &p->Detect);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var value_s = value.v();
                global::Module1.pns(&v()->Detect, value_s);
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as MalwareScanDetectReport;
            if (item == null) return false;
            bool returnValue = base.Equals(item)
              && Detect.Equals(item.Detect);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3394986492)]
    public class Vulnerability : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal Vulnerability(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 0xCA5B61FC) {}

        internal unsafe Vulnerability(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0xCA5B61FC) {}

        protected unsafe Vulnerability(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected Vulnerability(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe global::product.subsystem.reporting.Vulnerability* v()
        {
            return (global::product.subsystem.reporting.Vulnerability*)m_holder.GetValue();
        }

        public unsafe string FileName
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->FileName));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string FilePath
        {
            get
            {
                var value = new string(global::Module1.vau(&v()->FilePath));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe System.DateTime DetectionDate
        {
            get
            {
                var value = global::Module1.piw(v()->DetectionDate);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe ulong VulnCount
        {
            get
            {
                var value = unchecked((ulong)v()->VulnCount);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                v()->VulnCount = unchecked((long)value);
                global::System.GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var item = obj as Vulnerability;
            if (item == null) return false;
            bool returnValue = FileName == item.FileName
              && FilePath == item.FilePath
              && DetectionDate == item.DetectionDate
              && VulnCount == item.VulnCount;
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return returnValue;
        }
    }
}
#nullable restore
