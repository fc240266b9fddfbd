using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The constructors of the wrappers over native report records that derive from ReportRecord
    // and declare none, in the form of the other generated wrappers: a wrapper over a record that
    // the holder owns, one over a record inside another, and the two that a derived record's
    // wrapper calls with its own struct id.
    public partial class ApplicationDetectObjectInfoReport
    {
        internal ApplicationDetectObjectInfoReport(IStructHolder holder) : base(holder, 0x49CC9FE0U) { }
        internal unsafe ApplicationDetectObjectInfoReport(IStructHolder owner, void* pointer) : base(owner, pointer, 0x49CC9FE0U) { }
        protected unsafe ApplicationDetectObjectInfoReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ApplicationDetectObjectInfoReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class DetectObjectInfoReport
    {
        internal DetectObjectInfoReport(IStructHolder holder) : base(holder, 0x6ADDAC2AU) { }
        internal unsafe DetectObjectInfoReport(IStructHolder owner, void* pointer) : base(owner, pointer, 0x6ADDAC2AU) { }
        protected unsafe DetectObjectInfoReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected DetectObjectInfoReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ProfileReport
    {
        internal ProfileReport(IStructHolder holder) : base(holder, 0x187A2047U) { }
        internal unsafe ProfileReport(IStructHolder owner, void* pointer) : base(owner, pointer, 0x187A2047U) { }
        protected unsafe ProfileReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ProfileReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ScanTaskFinishedReport
    {
        internal ScanTaskFinishedReport(IStructHolder holder) : base(holder, 0x66ACC74CU) { }
        internal unsafe ScanTaskFinishedReport(IStructHolder owner, void* pointer) : base(owner, pointer, 0x66ACC74CU) { }
        protected unsafe ScanTaskFinishedReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ScanTaskFinishedReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ScanTaskProfileReport
    {
        internal ScanTaskProfileReport(IStructHolder holder) : base(holder, 0xE64F8ECAU) { }
        internal unsafe ScanTaskProfileReport(IStructHolder owner, void* pointer) : base(owner, pointer, 0xE64F8ECAU) { }
        protected unsafe ScanTaskProfileReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ScanTaskProfileReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ScanTaskProfileSettingsReport
    {
        internal ScanTaskProfileSettingsReport(IStructHolder holder) : base(holder, 0x8F66048CU) { }
        internal unsafe ScanTaskProfileSettingsReport(IStructHolder owner, void* pointer) : base(owner, pointer, 0x8F66048CU) { }
        protected unsafe ScanTaskProfileSettingsReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ScanTaskProfileSettingsReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ScanTaskReport
    {
        internal ScanTaskReport(IStructHolder holder) : base(holder, 0x3B04551DU) { }
        internal unsafe ScanTaskReport(IStructHolder owner, void* pointer) : base(owner, pointer, 0x3B04551DU) { }
        protected unsafe ScanTaskReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ScanTaskReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }
}
