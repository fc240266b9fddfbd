/*
 * Describes one available update on top of PatchManagementAskAction, starting at 1232, where the
 * base record's declared Size ends. Four 16-byte strings run from 1232 to 1296, the 8-byte
 * download size fills 1296 to 1303, and the 4-byte IsCritical flag ends at 1308, so the declared
 * Size of 1312 leaves 4 bytes unmapped. The versions are plain strings, and this wrapper does no
 * comparison between CurrentVersion and TargetVersion.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10104576, Size = 1312)]
    public class PatchManagementSingleUpdateFoundAskAction : PatchManagementAskAction
    {
        public virtual string ProductName {
            get
            {
                var returnValue = Module1.vmo(Holder, 1232uL, 16uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1232uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A path string passed through as is; nothing here checks that the file exists.
        /// </summary>
        public virtual string FullPathToIcon {
            get
            {
                var returnValue = Module1.vmo(Holder, 1248uL, 16uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1248uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual string CurrentVersion {
            get
            {
                var returnValue = Module1.vmo(Holder, 1264uL, 16uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1264uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual string TargetVersion {
            get
            {
                var returnValue = Module1.vmo(Holder, 1280uL, 16uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 1280uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual ulong DownloadSizeInBytes {
            get
            {
                // A 64-bit unsigned value, so sizes above 4 GiB fit; for example, 5368709120 bytes
                // (5 GiB) is stored without truncation.
                var returnValue = Module1.vmm(Holder, 1296uL, 8uL, 4uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vml(value, Holder, 1296uL, 8uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsCritical {
            // U1 marshals the bool as one byte, while the Holder call uses a 4-byte width at 1304.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1304uL, 4uL, 5uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1304uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
