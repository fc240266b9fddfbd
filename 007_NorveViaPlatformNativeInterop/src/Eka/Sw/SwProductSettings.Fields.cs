// The system watcher task fields that SwProductSettings1.Equals, SwProductSettings2.Equals and
// HeuristicModeSettings.Equals compare and the system watcher settings page reads and writes. The
// layout is inferred, as the other inferred records of this assembly are: each record keeps the field
// its file reads at offset 0, and the missing fields follow in the order Equals reads them (actions
// and masks 4 bytes, a flag 1 byte, the heuristics list 16 bytes at an 8-byte boundary after the
// fields of SwProductSettings1, which SwProductSettings2 extends at the same address).
// The real offsets are not known.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
    public partial class SwProductSettings1
    {
        public uint RemoteThreatAction { get => GetUInt(4); set => SetUInt(4, value); }

        public uint Action { get => GetUInt(8); set => SetUInt(8, value); }

        public uint HeuristicAction { get => GetUInt(12); set => SetUInt(12, value); }

        public uint BlockAction { get => GetUInt(16); set => SetUInt(16, value); }

        public unsafe bool UseBackup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 20) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 20) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public uint AvailableActions { get => GetUInt(24); set => SetUInt(24, value); }

        public uint DefaultAction { get => GetUInt(28); set => SetUInt(28, value); }

        private protected unsafe uint GetUInt(int offset)
        {
            uint result = *(uint*)((byte*)GetNativeValue() + offset);
            GC.KeepAlive(this);
            return result;
        }

        private protected unsafe void SetUInt(int offset, uint value)
        {
            *(uint*)((byte*)GetNativeValue() + offset) = value;
            GC.KeepAlive(this);
        }
    }

    public partial class SwProductSettings2
    {
        internal SwProductSettings2(IStructHolder holder) : base(holder, 1439922202u) {
        }

        internal unsafe SwProductSettings2(IStructHolder owner, void* pointer) : base(owner, pointer, 1439922202u) {
        }

        protected unsafe SwProductSettings2(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }

        protected SwProductSettings2(IStructHolder holder, uint id) : base(holder, id) {
        }

        public unsafe IList<HeuristicModeSettings> HeuristicsSettings
        {
            get
            {
                var result = new HeuristicModeSettingsList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class HeuristicModeSettings
    {
        public unsafe uint Mode
        {
            get { uint result = *(uint*)((byte*)GetNativeValue() + 4); GC.KeepAlive(this); return result; }
            set { *(uint*)((byte*)GetNativeValue() + 4) = value; GC.KeepAlive(this); }
        }

        public unsafe uint Action
        {
            get { uint result = *(uint*)((byte*)GetNativeValue() + 8); GC.KeepAlive(this); return result; }
            set { *(uint*)((byte*)GetNativeValue() + 8) = value; GC.KeepAlive(this); }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// List view over a native vector of HeuristicModeSettings items. Items are held by the native
    /// side through the holder.
    /// </summary>
    internal class HeuristicModeSettingsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicModeSettings>
    {
        public HeuristicModeSettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        public override NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicModeSettings this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicModeSettings>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        public override void Add(NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicModeSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicModeSettings item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
