/*
 * Adds eight fields to AskObjectAction for a disinfection prompt, all mapped from offset 1224
 * through Holder. Two 4-byte fields at 1224 and 1228 put the 8-byte DestPID at 1232, on an 8-byte
 * boundary. Four more 4-byte fields follow at 1240, 1244, 1248 and 1252, and
 * IsProcessingFromProblemList at 1256 ends at 1260, inside the declared Size of 1264. Getters pass
 * indices 0 to 7 in declaration order, which here matches offset order.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10098944, Size = 1264)]
    public class ThreatDisinfectionAskAction : AskObjectAction
    {
        /// <summary>
        /// DetectedAction and RequestProcessingMode are raw uints; nothing here maps them to names
        /// or rejects values outside any range.
        /// </summary>
        public virtual uint DetectedAction {
            get
            {
                var returnValue = Module1.vms(Holder, 1224uL, 4uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1224uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool BlockEvent {
            // Each of the five flags in this class is marshalled as a single byte by U1 but given
            // a 4-byte width in the Holder call.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1228uL, 4uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1228uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual ulong DestPID {
            get
            {
                // An 8-byte ulong, matching UiPid in CancelableAskAction rather than the 4-byte
                // ClientPID in SslCertificateAskAction.
                var returnValue = Module1.vmm(Holder, 1232uL, 8uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                // Writes all 8 bytes at 1232, so a value such as 4294967296 (one past the uint
                // range) keeps its high half.
                Module1.vml(value, Holder, 1232uL, 8uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint RequestProcessingMode {
            get
            {
                var returnValue = Module1.vms(Holder, 1240uL, 4uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 1240uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool CancelActiveDisinfection {
            // Independent of the other flags; setting it does not clear or set BlockEvent or any
            // other field here.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1244uL, 4uL, 4uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1244uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool HipsOnRescan {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1248uL, 4uL, 5uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1248uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsDetectByKsn {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1252uL, 4uL, 6uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1252uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool IsProcessingFromProblemList {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 1256uL, 4uL, 7uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 1256uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
