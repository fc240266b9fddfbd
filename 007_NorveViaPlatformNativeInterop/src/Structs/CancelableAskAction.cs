/*
 * Maps a 40-byte native record with a 4-byte Id at offset 16, an 8-byte UiPid at 24 and an 8-byte
 * nested struct at 32, ending at 32 + 8 = 40, the declared Size. Bytes 20 to 23 are skipped, which
 * leaves UiPid on an 8-byte boundary.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10103040, Size = 40)]
    public class CancelableAskAction : PragueStruct
    {
        internal CancelableAskAction(IStructHolder holder) : base(holder)
        {
        }

        protected CancelableAskAction(uint id) : base(id)
        {
        }

        public CancelableAskAction() : base(10103040)
        {
        }

        public virtual uint Id {
            get
            {
                var returnValue = Module1.vms(Holder, 16uL, 4uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 16uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual ulong UiPid {
            get
            {
                var returnValue = Module1.vmm(Holder, 24uL, 8uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vml(value, Holder, 24uL, 8uL);
                GC.KeepAlive(this);
            }
        }

        public virtual PragueStruct NestedAskAction {
            get
            {
                // Typed as the base PragueStruct, so the getter and setter take any struct type,
                // and callers cast the result to reach subclass properties.
                var returnValue = Module1.vmu(Holder, 32uL, 8uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmt(value, Holder, 32uL, 8uL);
                GC.KeepAlive(this);
            }
        }
    }
}
