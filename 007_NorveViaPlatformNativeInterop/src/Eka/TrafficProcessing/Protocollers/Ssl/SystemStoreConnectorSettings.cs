/*
 * Extends the root certificate installer settings wrapper under its own struct id. It adds a typed
 * native pointer and an equality that reuses the base comparison.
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
    [NativeStructInfo(Id = 2582346544)]
    public partial class SystemStoreConnectorSettings : RootCertificateInstallerSettings, IUnknownStruct
    {
        /// <summary>
        /// This method has the same name and signature as the base class's ToNativePointer, so the
        /// method that runs depends on the static type of the reference it is called through.
        /// </summary>
        internal unsafe traffic_processing.protocollers.ssl.SystemStoreConnectorSettings* ToNativePointer()
        {
            return (traffic_processing.protocollers.ssl.SystemStoreConnectorSettings*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as SystemStoreConnectorSettings;
            if (other == null)
            {
                return false;
            }

            // Delegates to the base Equals, so the check is the base's Mozilla, Java and NodeJs
            // comparison. The cast above only ensures the argument is a
            // SystemStoreConnectorSettings.
            var result = base.Equals(other);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
