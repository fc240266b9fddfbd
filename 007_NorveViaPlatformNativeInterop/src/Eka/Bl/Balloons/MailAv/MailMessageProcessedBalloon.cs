// Balloon records that the balloon view models and toast builders read and that the interop did not hold.
// Each struct id is the CRC-32 of its dotted native name, the rule the other struct ids follow. The layouts
// are inferred from the callers, not known: the fields lie one after another in the order the callers read them
// (a string takes 32 bytes, a count or an enum 4).
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.MailAv
{
    /// <summary>
    /// Mail anti-virus processed a message; Result tells what was done with it.
    /// </summary>
    [NativeStructInfo(Id = 3394060230u)]
    public partial class MailMessageProcessedBalloon : EkaStruct, IUnknownStruct
    {
        internal MailMessageProcessedBalloon(IStructHolder holder) : base(holder, 3394060230u)
        {
        }

        internal unsafe MailMessageProcessedBalloon(IStructHolder owner, void* pointer) : base(owner, pointer, 3394060230u)
        {
        }

        protected unsafe MailMessageProcessedBalloon(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected MailMessageProcessedBalloon(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public unsafe Result Result
        {
            get { Result result = (Result)(*(uint*)((byte*)GetNativeValue() + 0)); GC.KeepAlive(this); return result; }
        }
    }
}
