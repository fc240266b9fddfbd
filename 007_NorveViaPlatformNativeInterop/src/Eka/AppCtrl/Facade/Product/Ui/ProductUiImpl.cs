/*
 * Routes two native callback interfaces to managed handlers: the security-rating callback and the
 * module info callback. Each has a stub struct with a vtable pointer and a GCHandle. Each has a
 * proxy class with an _OnComplete_Ptr and an _OnError_Ptr entry. Every entry resolves the handle
 * to the matching managed interface. It marshals any native structure through ToManaged, passes
 * the int result through unchanged, and returns 0 for true, 1 for false or a missing target, and
 * -2147483534 after an exception.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Clr;

using NorveVia.UI.Clr.Marshalling;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
[StructLayout(LayoutKind.Explicit)]
internal struct ApplicationSecurityRatingCallbackStub
{
    /// <summary>
    /// The native object must start with its vtable pointer so the stub can stand in for it.
    /// </summary>
    [FieldOffset(0)]
    public IntPtr vtable;
    /// <summary>
    /// The value must have come from GCHandle.ToIntPtr, because every proxy method here feeds it to
    /// GCHandle.FromIntPtr.
    /// </summary>
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

[StructLayout(LayoutKind.Explicit)]
internal struct ModuleKsnInfoCallbackStub
{
    [FieldOffset(0)]
    public IntPtr vtable;
    [FieldOffset(8)]
    public IntPtr managedWrapper;
}

internal static class ApplicationSecurityRatingCallback_ServerMethodProxyImplementations
{
    internal unsafe static int _OnComplete_Ptr(
        ApplicationSecurityRatingCallbackStub* @this,
        app_ctrl.facade.product.ui.ApplicationSecurityRating* rating,
        int result
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IApplicationSecurityRatingCallback;
        // Returning 1 here looks the same to native code as the handler answering false, so the
        // caller cannot tell the two apart.
        if (self is null) return 1;
        try
        {
            // rating is dereferenced through ToManaged, so it must point to a live native
            // structure for the duration of the call.
            var _result = self.OnComplete(
                rating->ToManaged(),
                result
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    /// <summary>
    /// Carries only the int result, with no rating structure, so nothing needs converting before
    /// the handler runs.
    /// </summary>
    internal unsafe static int _OnError_Ptr(
        ApplicationSecurityRatingCallbackStub* @this,
        int result
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IApplicationSecurityRatingCallback;
        if (self is null) return 1;
        try
        {
            var _result = self.OnError(
                result
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }
}
internal static class ModuleKsnInfoCallback_ServerMethodProxyImplementations
{
    internal unsafe static int _OnComplete_Ptr(
        ModuleKsnInfoCallbackStub* @this,
        app_ctrl.facade.product.ui.ModuleKsnInfo* info,
        int result
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IModuleKsnInfoCallback;
        if (self is null) return 1;
        try
        {
            // Follows the same path as the rating callback: info is converted first, then passed
            // with result.
            var _result = self.OnComplete(
                info->ToManaged(),
                result
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            return -2147483534;
        }
    }

    internal unsafe static int _OnError_Ptr(
        ModuleKsnInfoCallbackStub* @this,
        int result
    )
    {
        var self = GCHandle.FromIntPtr(@this->managedWrapper).Target as IModuleKsnInfoCallback;
        if (self is null) return 1;
        try
        {
            var _result = self.OnError(
                result
            );

            return _result ? 0 : 1;
        }
        catch (Exception ex)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            // Any exception from ToManaged or from OnComplete/OnError ends here, since both sit
            // inside the try.
            return -2147483534;
        }
    }
}
} // namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
