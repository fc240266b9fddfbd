/*
 * Adds two 64-bit fields after the 1232-byte PerformanceToolTaskAskAction layout: LargeFilesSize
 * at 1232 and DuplicateFilesSize at 1240. The second ends at 1248, which equals the declared Size.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A5900U, Size=1248)]
    public class DiskSpaceCleanupTaskAskAction : Structs.PerformanceToolTaskAskAction
    {
        public virtual UInt64 LargeFilesSize
        {
            get
            {
                var oret = Module1.vmm(Holder, 1232, 8, 0);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 1232, 8);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt64 DuplicateFilesSize
        {
            get
            {
                // Getters pass a running index, 0 and then 1, in declaration order. Setters pass
                // only the value, Holder, the offset and the width.
                var oret = Module1.vmm(Holder, 1240, 8, 1);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vml(value, Holder, 1240, 8);
                GC.KeepAlive(this);
            }
        }
    }
}
