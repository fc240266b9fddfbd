/*
 * Extends AskObjectAction with a drive's three identifying strings, a degradation flag and a list
 * of per-volume records, all mapped from offset 1224 on. The strings take 16 bytes each at 1224,
 * 1240 and 1256, the flag 4 bytes at 1272, and Volumes 16 bytes at 1280, ending at 1296, the
 * declared Size. Bytes 1276 to 1279 are unmapped. Volumes holds HardDriveHealthVolumeInformation
 * items.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10108416, Size = 1296)]
    public class HardDriveHealthAskAction : AskObjectAction
    {
        public virtual string DriveId {
            get
            {
                var returnValue = Module1.vmo(Holder, 1224uL, 16uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1224uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual string DeviceModel {
            get
            {
                var returnValue = Module1.vmo(Holder, 1240uL, 16uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1240uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual string SerialNumber {
            get
            {
                var returnValue = Module1.vmo(Holder, 1256uL, 16uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1256uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsHealthDegradation {
            // U1 marshals the bool as a single byte, even though the Holder call gives the field a
            // 4-byte width.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1272uL, 4uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1272uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<HardDriveHealthVolumeInformation> Volumes {
            get
            {
                // Read-only property that calls Module1 again on each read rather than caching the
                // list in this wrapper.
                var returnValue = Module1.vkv(Holder, 1280uL, 16uL, 4uL);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
    }
}
