// Balloon records that the UI's balloon and toast code names and no file of this part holds.
// Ids are the CRC-32 of the dotted native name. The native layouts give no offsets: the fields
// are inferred from their callers (4-byte enums, 32-byte texts, 1-byte flags), in the order named.
// Error is optional: a set flag, then the code.
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;
using NorveVia.Platform.NativeInterop.Eka.Updater;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Updater
{
    /// <summary>
    /// The updater task finished; Error is set only when the native side gave one.
    /// </summary>
    [NativeStructInfo(Id = 4000176331u)]
    public class TaskFinishedBalloon : EkaStruct, IUnknownStruct
    {
        internal TaskFinishedBalloon(IStructHolder holder)
            : base(holder, 4000176331u)
        {
        }

        internal unsafe TaskFinishedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4000176331u)
        {
        }

        protected unsafe TaskFinishedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected TaskFinishedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.updater.TaskFinishedBalloon* ToNativePointer()
        {
            return (bl.balloons.updater.TaskFinishedBalloon*)GetNativeValue();
        }

        public UpdateResult Result => (UpdateResult)F.U32(this, 0);

        public ErrorCode? Error => F.Flag(this, 4) ? (ErrorCode)F.U32(this, 8) : null;

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is TaskFinishedBalloon other))
            {
                return false;
            }
            bool result = Result == other.Result && Error == other.Error;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}

namespace bl.balloons.updater
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct TaskFinishedBalloon
    {
    }
}
