// Balloon records that the balloon view models and toast builders read and that the interop did not hold.
// Each struct id is the CRC-32 of its dotted native name, the rule the other struct ids follow. The layouts
// are inferred from the callers, not known: the fields lie one after another in the order the callers read them
// (a string takes 32 bytes, a count or an enum 4).
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.NetworkWatcher
{
    /// <summary>
    /// The computer connected to a network, named by NetworkName.
    /// </summary>
    [NativeStructInfo(Id = 562821288u)]
    public partial class NetworkConnectedBalloon : EkaStruct, IUnknownStruct
    {
        internal NetworkConnectedBalloon(IStructHolder holder) : base(holder, 562821288u)
        {
        }

        internal unsafe NetworkConnectedBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 562821288u)
        {
        }

        protected unsafe NetworkConnectedBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected NetworkConnectedBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public unsafe string NetworkName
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
