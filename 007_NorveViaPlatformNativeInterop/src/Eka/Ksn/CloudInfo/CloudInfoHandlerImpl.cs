/*
 * Delivers cloud information replies from native code to a managed ICloudInfoHandler.
 * CloudInfoHandlerStub holds the GCHandle that both entry points resolve. _HandleCloudInfo_Ptr
 * converts a Response_v1 structure, while _NoDataAvailable_Ptr signals an empty answer with no
 * payload. Both use the shared 0, 1 and -2147483534 return mapping.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

using NorveVia.UI.Clr.Marshalling;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo
{
[StructLayout(LayoutKind.Explicit)]
internal struct CloudInfoHandlerStub
{
    [FieldOffset(0)]
    public IntPtr vtable;
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

internal static class CloudInfoHandlerKrn_ServerMethodProxyImplementations
{
    internal unsafe static int _HandleCloudInfo_Ptr(
        CloudInfoHandlerStub* @this,
        ksn.cloud_info.Response_v1* info
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICloudInfoHandler;
        if (self is null) return 1;
        try
        {
            // info must stay valid until ToManaged returns; after that the handler uses only the
            // converted copy.
            var _result = self.HandleCloudInfo(
                info->ToManaged()
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _NoDataAvailable_Ptr(
        CloudInfoHandlerStub* @this
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as ICloudInfoHandler;
        if (self is null) return 1;
        try
        {
            // Native code has to use this separate entry when there is no data, since there is no
            // empty Response_v1 form.
            var _result = self.NoDataAvailable();

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }
}
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo
