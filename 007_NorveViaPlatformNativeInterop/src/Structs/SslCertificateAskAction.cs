/*
 * Adds certificate prompt data to TaskHeader, whose fields here start at offset 80 rather than at
 * 1224 as in the AskObjectAction subclasses. A PID, a flag and a result code fill 80 to 91, and
 * bytes 92 to 95 are unmapped. The name string sits at 96, the raw certificate list at 112, and
 * DecodeSSL at 128 ends at 132, inside the declared Size of 136.
 */
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System.Runtime.InteropServices;
    using global::System;
    using global::NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo(Id = 10102784, Size = 136)]
    public class SslCertificateAskAction : TaskHeader
    {
        public virtual uint ClientPID {
            get
            {
                // ClientPID is a 4-byte uint here, while CancelableAskAction and
                // ThreatDisinfectionAskAction hold process ids as 8-byte ulongs.
                var returnValue = Module1.vms(Holder, 80uL, 4uL, 0uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 80uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual bool ShowUseRule {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // U1 passes one byte across, with a 4-byte width in the Holder call.
                var returnValue = Module1.vmq(Holder, 84uL, 4uL, 1uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 84uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual uint SSLResult {
            get
            {
                var returnValue = Module1.vms(Holder, 88uL, 4uL, 2uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmr(value, Holder, 88uL, 4uL);
                GC.KeepAlive(this);
            }
        }

        public virtual string CertName {
            get
            {
                var returnValue = Module1.vmo(Holder, 96uL, 16uL, 3uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.vmn(value, Holder, 96uL, 16uL);
                GC.KeepAlive(this);
            }
        }

        public virtual IExtendedList<byte> RawCertificate {
            get
            {
                // The certificate bytes come back as a list of byte with no setter, returned as
                // stored; this wrapper does not parse or check them.
                var returnValue = Module1.vmg(Holder, 112uL, 16uL, 4uL);
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        public virtual bool DecodeSSL {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var returnValue = Module1.vmq(Holder, 128uL, 4uL, 5uL);
                GC.KeepAlive(this);
                return returnValue;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.vmp(value, Holder, 128uL, 4uL);
                GC.KeepAlive(this);
            }
        }
    }
}
