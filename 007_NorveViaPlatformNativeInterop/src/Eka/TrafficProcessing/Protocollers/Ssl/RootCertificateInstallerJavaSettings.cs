/*
 * Narrows RootCertificateInstallerApplicationSettings to a distinct type under struct id
 * 2222284414. Its Equals adds a type check and then reuses the base comparison unchanged.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2222284414u)]
    public partial class RootCertificateInstallerJavaSettings : global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.RootCertificateInstallerApplicationSettings, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal unsafe traffic_processing.protocollers.ssl.RootCertificateInstallerJavaSettings* AsNativePointer()
        {
            return (traffic_processing.protocollers.ssl.RootCertificateInstallerJavaSettings*)GetNativeValue();
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // The cast is to this Java type, so a Mozilla or plain application-settings object
            // yields false even when its flags match.
            global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.RootCertificateInstallerJavaSettings nativeobj = (obj as global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Ssl.RootCertificateInstallerJavaSettings);
            if ((nativeobj == null))
            {
                return false;
            }
            // Once the type matches, the result is exactly the base comparison of UseSystemStore
            // and DisableDecoding.
            bool result = base.Equals(nativeobj);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }

    }
}
