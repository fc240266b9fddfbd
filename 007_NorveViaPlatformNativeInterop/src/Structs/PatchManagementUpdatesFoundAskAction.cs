/*
 * Adds four counts to PatchManagementAskAction, packed as 4-byte fields at 1232, 1236, 1240 and
 * 1244, so the last one ends exactly at the declared Size of 1248 with no unmapped bytes. Getters
 * pass indices 0 to 3 in the same order as the offsets.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10104320, Size = 1248)]
    public class PatchManagementUpdatesFoundAskAction : PatchManagementAskAction
    {
        /// <summary>
        /// The four counts are independent uints and no code here ties one to another; for example,
        /// setting AutoInstallCount to 3 leaves the other three untouched.
        /// </summary>
        public virtual uint AutoInstallCount {
            get
            {
                var returnValue = Module1.vms(Holder, 1232uL, 4uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1232uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint UserInstallCount {
            get
            {
                var returnValue = Module1.vms(Holder, 1236uL, 4uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1236uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Values are uint, so they range from 0 to 4294967295 and are never negative.
        /// </summary>
        public virtual uint CriticalUpdatesCount {
            get
            {
                var returnValue = Module1.vms(Holder, 1240uL, 4uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1240uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint RecommendedUpdatesCount {
            get
            {
                var returnValue = Module1.vms(Holder, 1244uL, 4uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1244uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
