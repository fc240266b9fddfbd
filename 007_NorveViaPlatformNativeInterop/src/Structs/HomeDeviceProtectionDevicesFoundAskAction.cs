/*
 * Adds to HomeDeviceProtectionAskAction a list of found devices, four strings and a 4-byte media
 * value, mapped from offset 1224 to 1308; the declared Size of 1312 leaves 4 bytes past the last
 * field. The offsets step by 16 from 1224, but the properties are declared in a different order:
 * NetworkName sits at 1256, between MeshId and NetworkId, yet its getter passes index 4, after
 * HashedNetworkId's 3. The index follows declaration order, not offset order, so it cannot be used
 * to work out an offset.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10105856, Size = 1312)]
    public class HomeDeviceProtectionDevicesFoundAskAction : HomeDeviceProtectionAskAction
    {
        public virtual IExtendedList<HomeDeviceProtectionDeviceInformation> Devices {
            get
            {
                // Read-only list of HomeDeviceProtectionDeviceInformation items; there is no
                // setter, so a caller cannot swap the list for another one.
                var returnValue = Module1.vkw(Holder, 1224uL, 16uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        public virtual string MeshId {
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

        public virtual string NetworkId {
            get
            {
                var returnValue = Module1.vmo(Holder, 1272uL, 16uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1272uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual string HashedNetworkId {
            get
            {
                var returnValue = Module1.vmo(Holder, 1288uL, 16uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1288uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual string NetworkName {
            get
            {
                var returnValue = Module1.vmo(Holder, 1256uL, 16uL, 4uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1256uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint NetworkMedia {
            get
            {
                var returnValue = Module1.vms(Holder, 1304uL, 4uL, 5uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1304uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
