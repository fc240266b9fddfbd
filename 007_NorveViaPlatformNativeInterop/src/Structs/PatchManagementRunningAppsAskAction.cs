/*
 * Adds to PatchManagementAskAction a product code, a product name and a count of blocking apps,
 * starting at 1232, the base class's declared Size. Product covers 1232 to 1235, the name starts
 * at 1240 after 4 unmapped bytes, and BlockingAppsCount at 1256 ends at 1260, inside the declared
 * Size of 1264.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10104832, Size = 1264)]
    public class PatchManagementRunningAppsAskAction : PatchManagementAskAction
    {
        public virtual uint Product {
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

        public virtual string ProductName {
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

        /// <summary>
        /// A stored number; there is no list beside it in this record to check it against.
        /// </summary>
        public virtual uint BlockingAppsCount {
            get
            {
                var returnValue = Module1.vms(Holder, 1256uL, 4uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1256uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
