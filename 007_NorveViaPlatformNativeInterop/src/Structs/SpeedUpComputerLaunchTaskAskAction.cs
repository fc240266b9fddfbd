/*
 * Adds StartupItemsCount, a 32-bit field at 1232, to the PerformanceToolTaskAskAction layout,
 * whose declared Size is 1232. The declared Size here is 1240.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A5800U, Size=1240)]
    public class SpeedUpComputerLaunchTaskAskAction : Structs.PerformanceToolTaskAskAction
    {
        public virtual UInt32 StartupItemsCount
        {
            get
            {
                var oret = Module1.vms(Holder, 1232, 4, 0);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 1232, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
