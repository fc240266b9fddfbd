// The wrapper constructors of the root certificate installer settings (and of SystemStoreConnectorSettings), on the pattern of their base
// RootCertificateInstallerApplicationSettings, each with its own struct Id (its NativeStructInfo's);
// the base's second flag, DisableDecoding, that its Equals reads; and the Java and NodeJs sub-records
// of RootCertificateInstallerSettings next to Mozilla (each two one-byte flags, in the order Equals reads them).
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl
{
    public partial class RootCertificateInstallerJavaSettings
    {
        internal RootCertificateInstallerJavaSettings(IStructHolder holder) : base(holder, 2222284414u) { }
        internal unsafe RootCertificateInstallerJavaSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2222284414u) { }
        protected unsafe RootCertificateInstallerJavaSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected RootCertificateInstallerJavaSettings(IStructHolder holder, uint id) : base(holder, id) { }
    }

    public partial class RootCertificateInstallerMozillaSettings
    {
        internal RootCertificateInstallerMozillaSettings(IStructHolder holder) : base(holder, 3888524983u) { }
        internal unsafe RootCertificateInstallerMozillaSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3888524983u) { }
        protected unsafe RootCertificateInstallerMozillaSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected RootCertificateInstallerMozillaSettings(IStructHolder holder, uint id) : base(holder, id) { }
    }

    public partial class RootCertificateInstallerNodeJsSettings
    {
        internal RootCertificateInstallerNodeJsSettings(IStructHolder holder) : base(holder, 2079609911u) { }
        internal unsafe RootCertificateInstallerNodeJsSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2079609911u) { }
        protected unsafe RootCertificateInstallerNodeJsSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected RootCertificateInstallerNodeJsSettings(IStructHolder holder, uint id) : base(holder, id) { }
    }

    public partial class RootCertificateInstallerApplicationSettings
    {
        // The field layout is inferred from the callers: the one-byte flag after UseSystemStore.
        public unsafe bool DisableDecoding
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool result = *((bool*)GetNativeValue() + 1);
                GC.KeepAlive(this);
                return result;
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                *((bool*)GetNativeValue() + 1) = value;
                GC.KeepAlive(this);
            }
        }
    }

    public partial class RootCertificateInstallerSettings
    {
        public unsafe RootCertificateInstallerJavaSettings Java
        {
            get
            {
                var result = new RootCertificateInstallerJavaSettings(m_holder, (byte*)GetNativeValue() + 2);
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe RootCertificateInstallerNodeJsSettings NodeJs
        {
            get
            {
                var result = new RootCertificateInstallerNodeJsSettings(m_holder, (byte*)GetNativeValue() + 4);
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl
{
    public partial class SystemStoreConnectorSettings
    {
        internal SystemStoreConnectorSettings(IStructHolder holder) : base(holder, 2582346544u) { }
        internal unsafe SystemStoreConnectorSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2582346544u) { }
        protected unsafe SystemStoreConnectorSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected SystemStoreConnectorSettings(IStructHolder holder, uint id) : base(holder, id) { }
    }
}
