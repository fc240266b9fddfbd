/*
 * Adds one flag to AskObjectAction as a 4-byte field at 1224, ending at 1228, so the declared Size
 * of 1232 leaves 4 bytes after it. The bool crosses as one byte through U1.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10108160, Size = 1232)]
    public class TimeZoneChangeAction : AskObjectAction
    {
        public virtual bool WillResetParCtrlStatistics {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1224uL, 4uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1224uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
