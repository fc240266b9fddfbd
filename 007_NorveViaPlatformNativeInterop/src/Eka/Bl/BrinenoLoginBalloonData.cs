// Balloon records that the UI's balloon and toast code names and no file of this part holds.
// Ids are the CRC-32 of the dotted native name. The native layouts give no offsets: the fields
// are inferred from their callers (4-byte enums, 32-byte texts, 1-byte flags), in the order named.
// No built caller reads its fields yet, so none are written.
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// A sign-in to the user's account was seen.
    /// </summary>
    [NativeStructInfo(Id = 1352441054u)]
    public class BrinenoLoginBalloonData : EkaStruct, IUnknownStruct
    {
        internal BrinenoLoginBalloonData(IStructHolder holder)
            : base(holder, 1352441054u)
        {
        }

        internal unsafe BrinenoLoginBalloonData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1352441054u)
        {
        }

        protected unsafe BrinenoLoginBalloonData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected BrinenoLoginBalloonData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.BrinenoLoginBalloonData* ToNativePointer()
        {
            return (bl.BrinenoLoginBalloonData*)GetNativeValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is BrinenoLoginBalloonData other))
            {
                return false;
            }
            bool result = true;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}

namespace bl
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct BrinenoLoginBalloonData
    {
    }
}
