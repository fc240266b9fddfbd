/*
 * Extends AskObjectAction with one 4-byte hour count at offset 1224. Its declared Size of 1232 is
 * the offset where each PatchManagement subclass starts its own fields.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10104064, Size = 1232)]
    public class PatchManagementAskAction : AskObjectAction
    {
        public virtual uint PostponeTimeInHours {
            get
            {
                var returnValue = Module1.vms(Holder, 1224uL, 4uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1224uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
