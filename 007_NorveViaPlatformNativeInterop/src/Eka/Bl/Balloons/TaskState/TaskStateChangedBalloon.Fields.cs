// Field properties that the balloons of TaskStateChangedBalloon.cs compare in Equals and do not declare.
// The native layout is inferred from callers: 4-byte fields in the order Equals names them (the UI reads
// ErrorCode as a uint and only formats State).
using System;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TaskState
{
    public partial class TaskStateChangedBalloon
    {
        public TaskId TaskId => (TaskId)F.U32(this, 0);
        public UInt32 SessionId => F.U32(this, 4);
        public UInt32 State => F.U32(this, 8);
    }

    public partial class TaskExecutionFailedBalloon
    {
        public TaskId TaskId => (TaskId)F.U32(this, 0);
        public UInt32 SessionId => F.U32(this, 4);
        public UInt32 ErrorCode => F.U32(this, 8);
    }
}
