using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    // The constructors of the wrappers over native report records that derive from ReportRecord
    // and declare none, in the form of the other generated wrappers: a wrapper over a record that
    // the holder owns, one over a record inside another, and the two that a derived record's
    // wrapper calls with its own struct id.
    public partial class SimAggregationEndReport
    {
        internal SimAggregationEndReport(IStructHolder holder) : base(holder, 87793430) { }
        internal unsafe SimAggregationEndReport(IStructHolder owner, void* pointer) : base(owner, pointer, 87793430) { }
        protected unsafe SimAggregationEndReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SimAggregationEndReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class SimAggregationStartReport
    {
        internal SimAggregationStartReport(IStructHolder holder) : base(holder, 3384350171) { }
        internal unsafe SimAggregationStartReport(IStructHolder owner, void* pointer) : base(owner, pointer, 3384350171) { }
        protected unsafe SimAggregationStartReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SimAggregationStartReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class SimSnapshotCreatedReport
    {
        internal SimSnapshotCreatedReport(IStructHolder holder) : base(holder, 3598997780) { }
        internal unsafe SimSnapshotCreatedReport(IStructHolder owner, void* pointer) : base(owner, pointer, 3598997780) { }
        protected unsafe SimSnapshotCreatedReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SimSnapshotCreatedReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class SimSnapshotUpdatedReport
    {
        internal SimSnapshotUpdatedReport(IStructHolder holder) : base(holder, 4023607628) { }
        internal unsafe SimSnapshotUpdatedReport(IStructHolder owner, void* pointer) : base(owner, pointer, 4023607628) { }
        protected unsafe SimSnapshotUpdatedReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SimSnapshotUpdatedReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }

    public partial class SimUnresolvedUserNameReport
    {
        internal SimUnresolvedUserNameReport(IStructHolder holder) : base(holder, 4287940296) { }
        internal unsafe SimUnresolvedUserNameReport(IStructHolder owner, void* pointer) : base(owner, pointer, 4287940296) { }
        protected unsafe SimUnresolvedUserNameReport(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id) { }
        protected SimUnresolvedUserNameReport(IStructHolder holder, UInt32 id) : base(holder, id) { }
    }
}
