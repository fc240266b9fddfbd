/*
 * Declares the NodeJs variant of the root-certificate installer settings, which adds no fields of
 * its own and relies on its base for state and comparison.
 */
using System;
using NorveVia.UI.Framework.Services.Localization;
using NorveVia.Platform.NativeInterop.Details;
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl
{
    [NativeStructInfo(Id = 2079609911)]
    public partial class RootCertificateInstallerNodeJsSettings : RootCertificateInstallerApplicationSettings, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe global::traffic_processing.protocollers.ssl.RootCertificateInstallerNodeJsSettings* AsNativePointer()
        {
            return (global::traffic_processing.protocollers.ssl.RootCertificateInstallerNodeJsSettings*)GetNativeValue();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var ss = obj as RootCertificateInstallerNodeJsSettings;
            if (ss == null)
                return false;
            // The as cast makes a plain RootCertificateInstallerApplicationSettings argument
            // return false even if its fields would match. Only
            // RootCertificateInstallerNodeJsSettings instances or their subclasses reach the base
            // comparison.
            var ret = base.Equals(ss);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return ret;
        }
    }
}
#pragma warning restore 1591
