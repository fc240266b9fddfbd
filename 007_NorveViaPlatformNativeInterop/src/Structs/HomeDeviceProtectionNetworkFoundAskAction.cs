/*
 * Adds to HomeDeviceProtectionAskAction the details of one network: three 16-byte strings at
 * offsets 1224, 1240 and 1256, a 4-byte media value at 1272, and two 1-byte flags packed at 1276
 * and 1277. The flags end at 1278, leaving 2 bytes before the declared Size of 1280. Getters pass
 * indices 0 to 5 in declaration order.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10105600, Size = 1280)]
    public class HomeDeviceProtectionNetworkFoundAskAction : HomeDeviceProtectionAskAction
    {
        public virtual string Name {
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

        public virtual string Id {
            // Id here is a string, unlike the uint Id in CancelableAskAction, so a value cannot
            // move between the two types without conversion.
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

        public virtual string HashedId {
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

        /// <summary>
        /// Raw uint with no range check in this wrapper.
        /// </summary>
        public virtual uint Media {
            get
            {
                var returnValue = Module1.vms(Holder, 1272uL, 4uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1272uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsAgreementEnabled {
            // Marshalled as one byte by U1 and given a 1-byte width, so it shares the 4 bytes
            // after Media with IsPublicNetwork.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1276uL, 1uL, 4uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1276uL, 1uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsPublicNetwork {
            // Occupies the byte right after IsAgreementEnabled, so widening either flag to 4 bytes
            // would overlap the other.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1277uL, 1uL, 5uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1277uL, 1uL);
                GC.KeepAlive(this);
            }
        }
    }
}
