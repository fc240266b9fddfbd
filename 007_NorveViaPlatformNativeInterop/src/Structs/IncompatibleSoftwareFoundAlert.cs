/*
 * Extends AskObjectAction with a flag at offset 1224 and a count at 1228, each 4 bytes wide.
 * Together they fill the record up to its declared Size of 1232. The flag is a Boolean marked for
 * one-byte marshalling on its accessors.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x009A5600U, Size=1232)]
    public class IncompatibleSoftwareFoundAlert : Structs.AskObjectAction
    {
        public virtual Boolean showWizard
        {
            // U1 applies to the getter's return value and to the setter's parameter. The slot
            // width passed to Module1 is still 4.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var oret = Module1.vmq(Holder, 1224, 4, 0);
                GC.KeepAlive(this);
                return oret;
            }
            
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1224, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 softwareCount
        {
            get
            {
                var oret = Module1.vms(Holder, 1228, 4, 1);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 1228, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
