/*
 * Holds a task's status as a native structure with a declared Size of 24. It has a PragueErrorCode
 * LastError plus three uint values, Completion, StartTime and FinishTime, each tied to its
 * OffsetOf.TaskStatistics key.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [PragueExport]
    [NativeStructInfo(Id = 1_442_304, Size = 24)]
    public partial class TaskStatistics: PragueStruct
    {
        [PragueField("OffsetOf.TaskStatistics.LastError")]
        public virtual partial PragueErrorCode LastError
        {
            get;
            set;
        }

        [PragueField("OffsetOf.TaskStatistics.Completion")]
        public virtual partial uint Completion
        {
            get;
            set;
        }

        /// <summary>
        /// StartTime and FinishTime are each a 32-bit uint, narrower than the ulong time fields in
        /// InfectedObjectInfo.
        /// </summary>
        [PragueField("OffsetOf.TaskStatistics.StartTime")]
        public virtual partial uint StartTime
        {
            get;
            set;
        }

        [PragueField("OffsetOf.TaskStatistics.FinishTime")]
        public virtual partial uint FinishTime
        {
            get;
            set;
        }
    }
}
