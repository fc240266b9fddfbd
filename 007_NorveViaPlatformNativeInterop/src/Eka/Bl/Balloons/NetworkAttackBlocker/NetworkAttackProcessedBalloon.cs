// Balloon records that the UI's balloon and toast code names and no file of this part holds.
// Ids are the CRC-32 of the dotted native name. The native layouts give no offsets: the fields
// are inferred from their callers (4-byte enums, 32-byte texts, 1-byte flags), in the order named.
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkAttackBlocker
{
    /// <summary>
    /// A network attack was met; Reaction tells whether the attacking address was blocked.
    /// </summary>
    [NativeStructInfo(Id = 2747769592u)]
    public class NetworkAttackProcessedBalloon : EkaStruct, IUnknownStruct
    {
        internal NetworkAttackProcessedBalloon(IStructHolder holder)
            : base(holder, 2747769592u)
        {
        }

        internal unsafe NetworkAttackProcessedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2747769592u)
        {
        }

        protected unsafe NetworkAttackProcessedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected NetworkAttackProcessedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.network_attack_blocker.NetworkAttackProcessedBalloon* ToNativePointer()
        {
            return (bl.balloons.network_attack_blocker.NetworkAttackProcessedBalloon*)GetNativeValue();
        }

        public Reaction Reaction => (Reaction)F.U32(this, 0);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is NetworkAttackProcessedBalloon other))
            {
                return false;
            }
            bool result = Reaction == other.Reaction;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}

namespace bl.balloons.network_attack_blocker
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct NetworkAttackProcessedBalloon
    {
    }
}
