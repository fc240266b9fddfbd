/*
 * Extends AskObjectAction with one 32-bit field, TaskStartType, at offset 1224. Its declared Size
 * of 1232 is the offset where the fields of the derived task actions start.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A5500U, Size=1232)]
    public class PerformanceToolTaskAskAction : Structs.AskObjectAction
    {
        public virtual UInt32 TaskStartType
        {
            get
            {
                var oret = Module1.vms(Holder, 1224, 4, 0);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 1224, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
