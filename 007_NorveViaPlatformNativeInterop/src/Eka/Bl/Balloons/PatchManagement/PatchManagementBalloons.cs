// Balloon records that the balloon view models and toast builders read and that the interop did not hold.
// Each struct id is the CRC-32 of its dotted native name, the rule the other struct ids follow. The layouts
// are inferred from the callers, not known: the fields lie one after another in the order the callers read them
// (a string takes 32 bytes, a count or an enum 4).
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement
{
    /// <summary>
    /// Third-party updates were installed: how many succeeded and how many failed.
    /// </summary>
    [NativeStructInfo(Id = 3307923834u)]
    public partial class UpdatesInstalledBalloon : EkaStruct, IUnknownStruct
    {
        internal UpdatesInstalledBalloon(IStructHolder holder) : base(holder, 3307923834u)
        {
        }

        internal unsafe UpdatesInstalledBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 3307923834u)
        {
        }

        protected unsafe UpdatesInstalledBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UpdatesInstalledBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public unsafe uint InstalledUpdatesCount
        {
            get { uint result = (uint)(*(uint*)((byte*)GetNativeValue() + 0)); GC.KeepAlive(this); return result; }
        }

        public unsafe uint FailedUpdatesCount
        {
            get { uint result = (uint)(*(uint*)((byte*)GetNativeValue() + 4)); GC.KeepAlive(this); return result; }
        }
    }

    /// <summary>
    /// One product's update was installed, or was not (IsApplied).
    /// </summary>
    [NativeStructInfo(Id = 813082851u)]
    public partial class SingleUpdateInstalledBalloon : EkaStruct, IUnknownStruct
    {
        internal SingleUpdateInstalledBalloon(IStructHolder holder) : base(holder, 813082851u)
        {
        }

        internal unsafe SingleUpdateInstalledBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 813082851u)
        {
        }

        protected unsafe SingleUpdateInstalledBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SingleUpdateInstalledBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public unsafe string ProductName
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 0)));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsApplied
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 32) != 0; GC.KeepAlive(this); return result; }
        }
    }

    /// <summary>
    /// An update was found for one product; IsCritical marks an important one.
    /// </summary>
    [NativeStructInfo(Id = 2183378402u)]
    public partial class SingleUpdateFoundBalloon : EkaStruct, IUnknownStruct
    {
        internal SingleUpdateFoundBalloon(IStructHolder holder) : base(holder, 2183378402u)
        {
        }

        internal unsafe SingleUpdateFoundBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 2183378402u)
        {
        }

        protected unsafe SingleUpdateFoundBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SingleUpdateFoundBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public unsafe string ProductName
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 0)));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsCritical
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 32) != 0; GC.KeepAlive(this); return result; }
        }
    }

    /// <summary>
    /// A product's update did not finish in time.
    /// </summary>
    [NativeStructInfo(Id = 1215813779u)]
    public partial class UpdateTimeoutBalloon : EkaStruct, IUnknownStruct
    {
        internal UpdateTimeoutBalloon(IStructHolder holder) : base(holder, 1215813779u)
        {
        }

        internal unsafe UpdateTimeoutBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 1215813779u)
        {
        }

        protected unsafe UpdateTimeoutBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UpdateTimeoutBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public unsafe string ProductName
        {
            get
            {
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 0)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
