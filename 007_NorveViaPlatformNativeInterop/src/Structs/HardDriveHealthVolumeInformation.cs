/*
 * Maps one 48-byte volume record used as an item of HardDriveHealthAskAction.Volumes. It has a
 * label string at offset 16 and a list of mount-point strings at 32, ending at 32 + 16 = 48, the
 * declared Size.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10109440, Size = 48)]
    public class HardDriveHealthVolumeInformation : PragueStruct
    {
        internal HardDriveHealthVolumeInformation(IStructHolder holder) : base(holder)
        {
        }

        protected HardDriveHealthVolumeInformation(uint id) : base(id)
        {
        }

        /// <summary>
        /// The number passed is the same as the Id in the attribute above, so a change to one needs
        /// the other.
        /// </summary>
        public HardDriveHealthVolumeInformation() : base(10109440)
        {
        }

        public virtual string Label {
            get
            {
                var returnValue = Module1.vmo(Holder, 16uL, 16uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 16uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<string> MountPoints {
            get
            {
                var returnValue = Module1.vmb(Holder, 32uL, 16uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
    }
}
