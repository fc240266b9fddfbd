using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    // The constructors of the wrappers over native report records that derive from ReportRecord
    // and declare none, in the form of the other generated wrappers: a wrapper over a record that
    // the holder owns, one over a record inside another, and the two that a derived record's
    // wrapper calls with its own struct id.
    public partial class EDRObjectQuarantineDeleteOnRebootReport
    {
        internal EDRObjectQuarantineDeleteOnRebootReport(IStructHolder holder) : base(holder, 608290175u) { }
        internal unsafe EDRObjectQuarantineDeleteOnRebootReport(IStructHolder owner, void* pointer) : base(owner, pointer, 608290175u) { }
        protected unsafe EDRObjectQuarantineDeleteOnRebootReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected EDRObjectQuarantineDeleteOnRebootReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class EDRObjectQuarantineDeleteReport
    {
        internal EDRObjectQuarantineDeleteReport(IStructHolder holder) : base(holder, 2402260399u) { }
        internal unsafe EDRObjectQuarantineDeleteReport(IStructHolder owner, void* pointer) : base(owner, pointer, 2402260399u) { }
        protected unsafe EDRObjectQuarantineDeleteReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected EDRObjectQuarantineDeleteReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class EDRObjectQuarantineFailReport
    {
        internal EDRObjectQuarantineFailReport(IStructHolder holder) : base(holder, 1534979801u) { }
        internal unsafe EDRObjectQuarantineFailReport(IStructHolder owner, void* pointer) : base(owner, pointer, 1534979801u) { }
        protected unsafe EDRObjectQuarantineFailReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected EDRObjectQuarantineFailReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class EDRObjectQuarantineSuccessReport
    {
        internal EDRObjectQuarantineSuccessReport(IStructHolder holder) : base(holder, 184721798u) { }
        internal unsafe EDRObjectQuarantineSuccessReport(IStructHolder owner, void* pointer) : base(owner, pointer, 184721798u) { }
        protected unsafe EDRObjectQuarantineSuccessReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected EDRObjectQuarantineSuccessReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class IocScannerProfileReport
    {
        internal IocScannerProfileReport(IStructHolder holder) : base(holder, 1921946823u) { }
        internal unsafe IocScannerProfileReport(IStructHolder owner, void* pointer) : base(owner, pointer, 1921946823u) { }
        protected unsafe IocScannerProfileReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected IocScannerProfileReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class IocScannerReport
    {
        internal IocScannerReport(IStructHolder holder) : base(holder, 1982233177u) { }
        internal unsafe IocScannerReport(IStructHolder owner, void* pointer) : base(owner, pointer, 1982233177u) { }
        protected unsafe IocScannerReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected IocScannerReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ModifyInstallationReport
    {
        internal ModifyInstallationReport(IStructHolder holder) : base(holder, 812151018u) { }
        internal unsafe ModifyInstallationReport(IStructHolder owner, void* pointer) : base(owner, pointer, 812151018u) { }
        protected unsafe ModifyInstallationReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ModifyInstallationReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class NetworkIsolationProfileSettingsReport
    {
        internal NetworkIsolationProfileSettingsReport(IStructHolder holder) : base(holder, 3061690952u) { }
        internal unsafe NetworkIsolationProfileSettingsReport(IStructHolder owner, void* pointer) : base(owner, pointer, 3061690952u) { }
        protected unsafe NetworkIsolationProfileSettingsReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected NetworkIsolationProfileSettingsReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class NetworkIsolationReport
    {
        internal NetworkIsolationReport(IStructHolder holder) : base(holder, 2869967333u) { }
        internal unsafe NetworkIsolationReport(IStructHolder owner, void* pointer) : base(owner, pointer, 2869967333u) { }
        protected unsafe NetworkIsolationReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected NetworkIsolationReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ObjectQuarantineReport
    {
        internal ObjectQuarantineReport(IStructHolder holder) : base(holder, 3408830485u) { }
        internal unsafe ObjectQuarantineReport(IStructHolder owner, void* pointer) : base(owner, pointer, 3408830485u) { }
        protected unsafe ObjectQuarantineReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ObjectQuarantineReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class ObjectQuarantineSuccessReport
    {
        internal ObjectQuarantineSuccessReport(IStructHolder holder) : base(holder, 4280863904u) { }
        internal unsafe ObjectQuarantineSuccessReport(IStructHolder owner, void* pointer) : base(owner, pointer, 4280863904u) { }
        protected unsafe ObjectQuarantineSuccessReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected ObjectQuarantineSuccessReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class QuarantineStorageFullReport
    {
        internal QuarantineStorageFullReport(IStructHolder holder) : base(holder, 2037999897u) { }
        internal unsafe QuarantineStorageFullReport(IStructHolder owner, void* pointer) : base(owner, pointer, 2037999897u) { }
        protected unsafe QuarantineStorageFullReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected QuarantineStorageFullReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class QuarantineStorageThresholdReport
    {
        internal QuarantineStorageThresholdReport(IStructHolder holder) : base(holder, 254000579u) { }
        internal unsafe QuarantineStorageThresholdReport(IStructHolder owner, void* pointer) : base(owner, pointer, 254000579u) { }
        protected unsafe QuarantineStorageThresholdReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected QuarantineStorageThresholdReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class SandboxObjectQuarantineDeleteOnRebootReport
    {
        internal SandboxObjectQuarantineDeleteOnRebootReport(IStructHolder holder) : base(holder, 3957917732u) { }
        internal unsafe SandboxObjectQuarantineDeleteOnRebootReport(IStructHolder owner, void* pointer) : base(owner, pointer, 3957917732u) { }
        protected unsafe SandboxObjectQuarantineDeleteOnRebootReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SandboxObjectQuarantineDeleteOnRebootReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class SandboxObjectQuarantineDeleteReport
    {
        internal SandboxObjectQuarantineDeleteReport(IStructHolder holder) : base(holder, 44808753u) { }
        internal unsafe SandboxObjectQuarantineDeleteReport(IStructHolder owner, void* pointer) : base(owner, pointer, 44808753u) { }
        protected unsafe SandboxObjectQuarantineDeleteReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SandboxObjectQuarantineDeleteReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class SandboxObjectQuarantineFailReport
    {
        internal SandboxObjectQuarantineFailReport(IStructHolder holder) : base(holder, 2859074183u) { }
        internal unsafe SandboxObjectQuarantineFailReport(IStructHolder owner, void* pointer) : base(owner, pointer, 2859074183u) { }
        protected unsafe SandboxObjectQuarantineFailReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SandboxObjectQuarantineFailReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class SandboxObjectQuarantineSuccessReport
    {
        internal SandboxObjectQuarantineSuccessReport(IStructHolder holder) : base(holder, 473471978u) { }
        internal unsafe SandboxObjectQuarantineSuccessReport(IStructHolder owner, void* pointer) : base(owner, pointer, 473471978u) { }
        protected unsafe SandboxObjectQuarantineSuccessReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SandboxObjectQuarantineSuccessReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }
}
