using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    // The implementation part of the fields that TaskStatistics.cs declares, and the constructors
    // its derived statistics use. The four 4-byte fields end the 24-byte block (offsets 8 to 23).
    public partial class TaskStatistics
    {
        internal TaskStatistics(IStructHolder holder) : base(holder)
        {
        }

        protected TaskStatistics(uint id) : base(id)
        {
        }

        public TaskStatistics() : base(1_442_304)
        {
        }

        public virtual partial PragueErrorCode LastError
        {
            get => (PragueErrorCode)Read(8, 0);
            set => Write((uint)value, 8);
        }

        public virtual partial uint Completion
        {
            get => Read(12, 1);
            set => Write(value, 12);
        }

        public virtual partial uint StartTime
        {
            get => Read(16, 2);
            set => Write(value, 16);
        }

        public virtual partial uint FinishTime
        {
            get => Read(20, 3);
            set => Write(value, 20);
        }

        private uint Read(ulong offset, ulong field)
        {
            uint result = NativeFieldAccessor.ReadUInt32(Holder, offset, 4, field);
            GC.KeepAlive(this);
            return result;
        }

        private void Write(uint value, ulong offset)
        {
            NativeFieldAccessor.WriteUInt32(value, Holder, offset, 4);
            GC.KeepAlive(this);
        }
    }
}
