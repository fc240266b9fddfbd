/*
 * Adds two 64-bit fields after the 1232-byte PerformanceToolTaskAskAction layout: JunkFilesSize at
 * 1232 and RegistryProblemsCount at 1240. The second ends at 1248, the declared Size.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A5A00U, Size=1248)]
    public class SpeedUpComputerTaskAskAction : Structs.PerformanceToolTaskAskAction
    {
        public virtual UInt64 JunkFilesSize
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
        public virtual UInt64 RegistryProblemsCount
        {
            get
            {
                // RegistryProblemsCount is stored as a 64-bit value through the same Module1 pair
                // as JunkFilesSize, with running index 1.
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
