/*
 * Extends TaskHeader with four fields starting at offset 80. Two are 32-bit values,
 * RE_EncryptionMode at 80 and RE_Reason at 84. The other two are 16-byte string slots,
 * RE_DeviceInstanceId at 88 and RE_DeviceFriendlyName at 104. The last one ends at 120, the
 * declared Size. Strings go through the Module1 string helpers and numbers through the 32-bit
 * ones, and each access is followed by GC.KeepAlive.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id=0x0578E3A2U, Size=120)]
    public class RemovableDeviceRemainsLockedData : Structs.TaskHeader
    {
        public virtual UInt32 RE_EncryptionMode
        {
            get
            {
                var oret = Module1.vms(Holder, 80, 4, 0);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 80, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UInt32 RE_Reason
        {
            get
            {
                var oret = Module1.vms(Holder, 84, 4, 1);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                Module1.vmr(value, Holder, 84, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual String RE_DeviceInstanceId
        {
            get
            {
                // Running index 2 follows declaration order, since the two 32-bit fields declared
                // before it take 0 and 1.
                var oret = Module1.vmo(Holder, 88, 16, 2);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 88, 16);
                GC.KeepAlive(this);
            }
        }
        public virtual String RE_DeviceFriendlyName
        {
            get
            {
                var oret = Module1.vmo(Holder, 104, 16, 3);
                GC.KeepAlive(this);
                return oret;
            }
            set
            {
                uint it;
                Module1.vmn(value, Holder, 104, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
