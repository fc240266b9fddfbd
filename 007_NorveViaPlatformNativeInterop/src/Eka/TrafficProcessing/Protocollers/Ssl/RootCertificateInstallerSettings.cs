/*
 * Wraps the native SSL root certificate installer settings. It exposes the Mozilla part as a
 * nested wrapper that shares this wrapper's holder. Equals compares the Mozilla, Java and NodeJs
 * parts through their own Equals overrides.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Initializers;
using NorveVia.Platform.NativeInterop.Eka.Utils.TypeConverters;

// Never edit this file. This file was generated automatically.
#nullable enable
#pragma warning disable CA1031
#pragma warning disable CS1591

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl
{
    [NativeStructInfo(Id = 2230947624)]
    public partial class RootCertificateInstallerSettings : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors use the attribute's id. The protected overloads take an id,
        /// which SystemStoreConnectorSettings relies on as a subclass.
        /// </summary>
        internal RootCertificateInstallerSettings(IStructHolder holder) : base(holder, 2230947624)
        {
        }

        internal unsafe RootCertificateInstallerSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2230947624)
        {
        }

        protected unsafe RootCertificateInstallerSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected RootCertificateInstallerSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the wrapped address typed as the native RootCertificateInstallerSettings layout,
        /// with no copy.
        /// </summary>
        internal unsafe traffic_processing.protocollers.ssl.RootCertificateInstallerSettings* ToNativePointer()
        {
            return (traffic_processing.protocollers.ssl.RootCertificateInstallerSettings*)GetNativeValue();
        }

        /// <summary>
        /// There is no setter, and each get returns a new wrapper object.
        /// </summary>
        public unsafe RootCertificateInstallerMozillaSettings Mozilla {
            get {
                // Wraps the same native address in a RootCertificateInstallerMozillaSettings bound
                // to this wrapper's m_holder, so the nested wrapper works through the same holder.
                var ret = (traffic_processing.protocollers.ssl.RootCertificateInstallerSettings*)GetNativeValue(); var result = new RootCertificateInstallerMozillaSettings(m_holder, (void*)ret ); System.GC.KeepAlive(this); return result;
            }
            
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as RootCertificateInstallerSettings;
            if (other == null)
            {
                return false;
            }

            // Mozilla, Java and NodeJs are compared in that order, each with its own Equals
            // override; the first mismatch stops the chain.
            var result = Mozilla.Equals(other.Mozilla) && Java.Equals(other.Java) && NodeJs.Equals(other.NodeJs);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
