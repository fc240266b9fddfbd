// The base of the progress records (Product.Update.ProgressInfo, AvzScanStatistics): the two progress
// counters they start with. The layout is inferred from callers: Current and Total lead the record as
// two 8-byte counters. The code gives this base no struct id of its own, so it takes its derived
// type's id (EkaStruct's parameterless constructor reads the runtime type's NativeStructInfo);
// the scan tasks' ProgressStatisticWrapper creates the base itself (its constraint wants a public one), which
// finds no id and throws, as creating a record does here.
using System;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.Task
{
    public partial class ProgressStatistics : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        public ProgressStatistics()
        {
        }

        protected ProgressStatistics(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        protected unsafe ProgressStatistics(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public UInt64 Current => F.U64(this, 0);

        public UInt64 Total => F.U64(this, 8);

        public override bool Equals(object obj)
        {
            var other = obj as ProgressStatistics;
            var result = other is not null && Current == other.Current && Total == other.Total;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        public override int GetHashCode() => HashCode.Combine(Current, Total);
    }
}
