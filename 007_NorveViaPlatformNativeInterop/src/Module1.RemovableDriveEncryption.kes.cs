using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native entry points of the removable-drive encryption and disk-encryption password events subscriptions (the sink, its native source and the
/// service locator): declared as the other subscription entry points of Module1
/// are; the native product attaches the sink.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeRemovableDriveEncryptionEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeFdePasswordRequestEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);
}
